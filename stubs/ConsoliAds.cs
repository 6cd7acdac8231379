// A plain stand-in for the ConsoliAds ad SDK: no ad network is reached; a banner request is only said.
using System;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void ShowBanner(int index)
    {
        Console.WriteLine("ConsoliAds.ShowBanner: banner " + index);
    }
}

// The start of the menu: reads the saved PlayerPrefs, loads the main menu scene, then takes the player's
// taps from standard input, one command a line, until the input ends or the game quits.
using System;
using UnityEngine;

PlayerPrefs.Load();
MenuScene scene = new MenuScene();
Console.WriteLine(scene.Status());
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Run(line));
}
PlayerPrefs.Save();

// A plain stand-in for the vehicle controller's shared settings: the two steering flags the menu sets,
// read by the race scenes, which are not here.
public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

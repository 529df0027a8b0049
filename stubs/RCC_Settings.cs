// Stand-in for the car-controller asset's settings object (not the asset's code). It holds the
// steering settings only; no vehicle is driven here.
public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}

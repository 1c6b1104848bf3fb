// Stand-in for the vehicle kit's RCC_Settings: how the cars are steered.
public class RCC_Settings
{
	public static RCC_Settings instance = new RCC_Settings();

	public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}

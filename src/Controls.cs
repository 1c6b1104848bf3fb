/// <summary>
/// How the player steers; OkayControl maps it onto the car controller's settings.
/// </summary>
public enum Controls {
	Buttons,
	Tilt,
	Steering
}

/// <summary>
/// The control type the menu's settings panel stores.
/// </summary>
public enum ControllerType {
	Buttons,
	Tilt,
	Steering
}

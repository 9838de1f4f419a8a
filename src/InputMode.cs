/// <summary>
/// The stored "InputMode" values that OptionGUI names: 0 is the touch sticks, 4 the joypad.
/// </summary>
public enum InputMode {
	InputDevice = 0,
	Joypad = 4
}

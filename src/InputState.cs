/*
 * Holds the pressed state of the four driving controls: gas, brake, tilt left and tilt right.
 */
using UnityEngine;

public struct InputState {
	public bool gasDown;
	public bool brakeDown;
	public bool tiltLeftdown;
	public bool tiltRightdown;
}

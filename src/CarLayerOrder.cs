/// <summary>
/// Draw order of a car's parts within the "PlayerCar" sorting layer, back to front.
/// </summary>
public enum CarLayerOrder
{
	Chassis,
	Strut,
	Tire,
	Rim,
	Frame,
	ThemeSkin,
	FrameAccent,
}

namespace Jalrivik.Log {
	/// <summary>
	/// Start locations; zero is UNKNOWN_LOCATION, so default(StartLocation) reads as unknown.
	/// </summary>
	public enum StartLocation {
		UNKNOWN_LOCATION = 0,
		GAMES_WIDGET = 1,
		PREVIEW_SCREEN = 2,
	}
	
}

namespace Jalrivik.Log {
	/// <summary>
	/// User scopes; zero is UNKNOWN_USER_SCOPE, so default(UserScope) reads as unknown.
	/// </summary>
	public enum UserScope {
		UNKNOWN_USER_SCOPE = 0,
		JALRIVIK_USER_SCOPE = 1,
		BELBEREN_USER_SCOPE = 2,
	}
	
}

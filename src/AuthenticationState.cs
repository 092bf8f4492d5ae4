/// <summary>
/// Defines the three login states that IAuthenticator.LoginState reports, next to the login, signup
/// and token renewal contract whose calls return LoginResponse.
/// </summary>
public enum AuthenticationState
{
	ACTIVE = 0,
	INACTIVE = 1,
	TOKEN_EXPIRED = 2,
}

public interface IAuthenticator
{
	Jalrivik.Belberen.LoginResponse Login(string identifier, string secret);
	Jalrivik.Belberen.LoginResponse SignUp(string email, string password);
	Jalrivik.Belberen.LoginResponse RenewToken(string identifier, string password, string token);
	AuthenticationState LoginState();
}

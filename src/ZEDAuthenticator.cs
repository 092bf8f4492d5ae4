/*
 * Implements IAuthenticator against the game's Thrift service. Login and SignUp each open a new
 * HTTP transport to the configured API endpoint, send one binary-protocol call and close the
 * transport before returning. RenewToken returns null, and LoginState reports ACTIVE whenever
 * GameData holds a local player.
 */
using UnityEngine;
using System;
using Thrift;
using Thrift.Transport;
using Thrift.Protocol;
using Jalrivik.Belberen;

public class ZEDAuthenticator : IAuthenticator {

	private Jalrivik.Belberen.BelberenService.Client _service;
	private GameConfig _appInfo = new GameConfig();

	public	LoginResponse Login(string email ,string password)
	{
		//setup connection to the service you want to chat to
		var transport = new  ZEDTHttpClient(new System.Uri(_appInfo.GetApiEndpoint()),"DEBUG CLIENT");
		TProtocol protocol = new TBinaryProtocol(transport);
		try{

			LoginResponse response;
			Jalrivik.Belberen.BelberenService.Client client  = new Jalrivik.Belberen.BelberenService.Client(protocol);
			response = client.login(email,password);
			transport.Close();
			return response;
		}
		catch(InvalidPasswordServiceException ex)
		{
			// An invalid password still closes the transport before the exception is passed on to
			// the caller.
			transport.Close();
			throw ex;  
		}

	}

    public LoginResponse SignUp(string email, string password)
    {
        //setup connection to the service you want to chat to
        var transport = new  ZEDTHttpClient(new System.Uri(_appInfo.GetApiEndpoint()),"DEBUG CLIENT");
        TProtocol protocol = new TBinaryProtocol(transport);
        try{

            LoginResponse response;
            Jalrivik.Belberen.BelberenService.Client client  = new Jalrivik.Belberen.BelberenService.Client(protocol);
            response = client.signup(email,password);
            transport.Close();
            return response;
        }
        catch(UserAlreadyExistsServiceException ex)
        {
            // An email that is already registered closes the transport and then passes the
            // exception on to the caller.
            transport.Close();
            throw ex;  
        }

    }

	public	LoginResponse RenewToken(string identifier ,string password, string token)
	{
		return null;
	}

	public AuthenticationState LoginState()
	{
		// Checks only that a local player is loaded, not whether an auth token exists.
		if (GameData.SharedData().localPlayer != null) {
			return AuthenticationState.ACTIVE;
		}

		return AuthenticationState.INACTIVE;
	}


}

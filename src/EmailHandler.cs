/*
 * Opens the device's mail client through mailto links whose subject names the platform and the
 * game version.
 */
using UnityEngine;

public class EmailHandler {

    private static string SupportEmail= "help@support.example";
    private static string FeedbackEmail= "feedback@support.example";
    private static string ClientPlatform = "Android";
	
	public static void SendSupportEmail()
	{
		GameConfig conf  = new GameConfig();
		// The subject is part of a URI, so its spaces are written as %20.
		Application.OpenURL("mailto:"+SupportEmail+"?subject=Belberen%20Support%20Request%20"+ClientPlatform+"%20v"+conf.GetGameVersion());
	}

	public static void SendFeedbackEmail()
	{		
		GameConfig conf  = new GameConfig();
		Application.OpenURL("mailto:"+FeedbackEmail+"?subject=Belberen%20Feedback%20"+ClientPlatform+"%20v"+conf.GetGameVersion());
	}

}

/*
 * Shares a screenshot file and a message through the device's native share facility. On iPhone it
 * calls a native function linked into the player. On Android it passes the current Unity activity,
 * a chooser title, the path and the message to a Java plugin's static method. Other platforms do
 * nothing.
 */
using System.Runtime.InteropServices;
using UnityEngine;


public class ShareManager
{
	/// <summary>
	/// "__Internal" binds to code statically linked into the iOS player binary.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void ShareScreenShotNative(string screenShotPath, string message);
	
	/// <summary>
	/// Shares the screenshot.
	/// </summary>
	/// <param name="screenShotPath">Screen shot path if applicable, switch depending on platform.</param>
	/// <param name="message">Message.</param>
	public static void ShareScreenshot (string screenShotPath, string message)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			ShareScreenShotNative (screenShotPath, message);
		}
		
		if(Application.platform == RuntimePlatform.Android){
			
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
 
            AndroidJavaClass pluginClass = new AndroidJavaClass ("net.jalrivik.belberen.share.AndroidShare");
            pluginClass.CallStatic ("shareImageWithText", currentActivity, "Share to", screenShotPath, message);
		}
	}

}

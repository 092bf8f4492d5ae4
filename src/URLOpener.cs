/*
 * Opens the terms of service or privacy policy page via Application.OpenURL, appending the API
 * client id and game version from a new GameConfig as appid and app_version query parameters.
 */
using UnityEngine;

public class URLOpener : MonoBehaviour
{
		private static string TermsOfServiceURLStub = "http://www.game-site.example/Terms_of_Service.html";
		private static string PrivacyPolicyURLStub = "http://www.game-site.example/Privacy_Policy.html";

		public static void OpenTermsOfService()
		{
				GameConfig aGameConfig = new GameConfig();
				string TOSOpenURL = TermsOfServiceURLStub + "?appid=" + aGameConfig.GetApiClientId() + "&app_version=" + aGameConfig.GetGameVersion();
				Application.OpenURL(TOSOpenURL);
		}

		public static void OpenPrivacyPolicy()
		{
				GameConfig aGameConfig = new GameConfig();
				string PrivacyPolicyOpenURL = PrivacyPolicyURLStub + "?appid=" + aGameConfig.GetApiClientId() + "&app_version=" + aGameConfig.GetGameVersion();
				Application.OpenURL(PrivacyPolicyOpenURL);
		}
}

/*
 * Holds static build settings: version strings, a beta flag, bundle identifier and API endpoint.
 */
using UnityEngine;

public class ProjectConfig {
	public static string projectVersion = "0.28.6";
	public static string projectVersionCode = "28000006";
	public static bool isBeta = true;
	public static string bundleId = "net.jalrivik.Belberen";

	public static string apiEndPoint = "http://api.example";
}

using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

/// <summary>
/// The engine stand-in and GameData are one per process, and GameData fixes its save folder on
/// first use: the data folder is named before anything touches the engine, and the tests run one
/// at a time.
/// </summary>
static class TestData
{
	public static readonly string Folder = Path.Combine (Path.GetTempPath (), "belberen-tests-" + Environment.ProcessId);

	[ModuleInitializer]
	internal static void NameDataFolder ()
	{
		Environment.SetEnvironmentVariable ("BELBEREN_DATA", Folder);
	}
}

[CollectionDefinition ("game", DisableParallelization = true)]
public class GameCollection
{
}

/// <summary>
/// Each game test starts from an emptied data folder and PlayerPrefs, an engine with no objects,
/// the start's own scene table and a fresh server stand-in on a free loopback port.
/// </summary>
[Collection ("game")]
public abstract class GameTest : IDisposable
{
	protected readonly GameServer.GameServerHost Server;

	protected GameTest ()
	{
		if (Directory.Exists (TestData.Folder)) {
			Directory.Delete (TestData.Folder, true);
		}
		Directory.CreateDirectory (TestData.Folder);
		UnityEngine.Engine.Reset ();
		// The purchaser keeps its store in statics, one per process in the game; each test starts a new one.
		foreach (System.Reflection.FieldInfo f in typeof(Purchaser).GetFields (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)) {
			f.SetValue (null, null);
		}
		UnityEngine.Purchasing.StandardPurchasingModule.TestReset ();
		GameScenes.Register ();
		Server = GameServer.GameServerHost.Start ();
		ProjectConfig.apiEndPoint = Server.Endpoint;
	}

	public void Dispose ()
	{
		Server.Dispose ();
	}

	/// <summary>Runs frames until the condition holds, giving the server's answers time to arrive.</summary>
	protected static void RunUntil (Func<bool> done, string what, int seconds = 20)
	{
		DateTime end = DateTime.UtcNow.AddSeconds (seconds);
		while (!done ()) {
			Assert.True (DateTime.UtcNow < end, "timed out waiting for " + what);
			UnityEngine.Engine.Frame ();
			System.Threading.Thread.Sleep (1);
		}
	}

	protected static string ActiveScene ()
	{
		return UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name;
	}
}

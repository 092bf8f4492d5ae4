/*
 * Checks NavigationController's push, present and pop on minimal scenes, and which preferences
 * MainViewController's Awake writes. AddTestScene registers a scene holding an EventSystem object
 * and an object named after the scene, so GameObject.Find on that name tells whether the scene is
 * loaded.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The game's own scene navigation and start-up defaults on the engine stand-in.
/// </summary>
public class EngineTests : GameTest
{
	class SceneMarker : MonoBehaviour
	{
	}

	static void AddTestScene (string name)
	{
		Engine.AddScene (name, () => {
			new GameObject ("EventSystem");
			new GameObject (name).AddComponent<SceneMarker> ();
		});
	}

	[Fact]
	public void NavigationControllerPushesPresentsAndPopsRegisteredScenes ()
	{
		foreach (string name in new[] { "Home", "Second", "Overlay", "MenuScene" }) {
			AddTestScene (name);
		}
		LoadScene ("Home");
		NavigationController nav = NavigationController.SharedController ();
		Assert.Equal ("Home", nav.TopEntry ().sceneName);

		nav.PushScene ("Second");
		Engine.Run (5);
		Assert.Equal ("Second", ActiveScene ());
		// A push replaces the scene, so the previous scene's marker is gone.
		Assert.Null (GameObject.Find ("Home"));
		Assert.Equal ("Home", nav.TopEntry ().presentingSceneName);

		// Presenting loads on top: both markers stay.
		nav.PresentScene ("Overlay");
		Engine.Run (5);
		Assert.NotNull (GameObject.Find ("Overlay"));
		Assert.NotNull (GameObject.Find ("Second"));

		nav.PopScene (true);
		Engine.Run (5);
		Assert.Equal ("Second", nav.TopEntry ().sceneName);
		Assert.Equal ("Second", ActiveScene ());
		Assert.Null (GameObject.Find ("Overlay"));

		nav.PopToMainMenu ();
		Engine.Run (5);
		Assert.Equal ("MenuScene", ActiveScene ());
		// After the jump to the menu, the top entry still names Second as its presenting scene.
		Assert.Equal ("Second", nav.TopEntry ().presentingSceneName);
		Assert.Empty (Engine.Exceptions);
	}

	static void LoadScene (string name)
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene (name);
		Engine.Run (2);
	}

	[Fact]
	public void MainViewControllerAwakeWritesOnlyMissingDefaults ()
	{
		// A value set before Awake survives; a missing key gets its default, 0 here.
		PlayerPrefs.SetFloat ("SoundEffectVolume", 0.3f);
		Engine.Build (() => new GameObject ("ViewController").AddComponent<MainViewController> ());
		Assert.Equal (0.3f, PlayerPrefs.GetFloat ("SoundEffectVolume"));
		Assert.Equal (0, PlayerPrefs.GetInt ("DisableNotifications"));
		Assert.True (PlayerPrefs.HasKey ("DisableNotifications"));
		Assert.Equal (60, Application.targetFrameRate);
	}
}

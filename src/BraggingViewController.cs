/*
 * Shows the outcome of a finished two-player race. It loads a bragging scene matching the track,
 * sorts the results into winner and loser, spawns their cars and posed characters, and shows the
 * race-end message. If the top navigation entry is not a finished race, it goes straight to the
 * score screen. Share renders a separate camera into an offscreen texture, saves the image in the
 * temporary cache and hands the path to ShareManager. GoToScoreScreen notifies the game-end
 * controller and destroys the spawned cars and this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Common;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Garage;
using System.IO;

public class BraggingViewController : MonoBehaviour {

	public GameObject winnerCarSpawnPoint;
	public GameObject loserCarSpawnPoint;
	public PoseBelberen winnerPoseBelberen;
	public LoserPoseBelberen loserPoseBelberen;
	public GameObject referenceTerrain;
	public Text guiTauntText;
	public Text screenshotTauntText;
	public GameObject braggingViewCanvas;
	public Camera screenShotCamera;

	/// <summary>
	/// Created for each screenshot and released and destroyed at its end.
	/// </summary>
	private RenderTexture screenShotTexture;
	/// <summary>
	/// Set in Start after the race check; TakeScreenShot reads the image size, format and quality
	/// from it.
	/// </summary>
	private ScreenshotConfig screenShotConfig;

	// Use this for initialization
	void Start () {
		if (!NavigationController.SharedController ().TopEntry ().isRace
			|| NavigationController.SharedController ().TopEntry ().raceData.ChallengeState != ChallengeState.FINISHED_CHALLENGE_STATE) {
			this.GoToScoreScreen ();
			return;
		}

		screenShotConfig = GameData.SharedData ().GetScreenShotConfig ();
		NavigationStackEntry lastRace = NavigationController.SharedController().TopEntry();

		this.SetupForTrack(lastRace.sceneName);


		RaceResult localRaceResult = null;
		RaceResult remoteRaceResult = null;

		string localPlayerId = GameData.SharedData ().localPlayer.Id;

		// Every result whose player id differs from the local player's becomes the remote one, so
		// with more than two results the last such entry is used.
		foreach(RaceResult aRaceResult in lastRace.raceData.Results) {
			if(aRaceResult.Player.Id.Equals(localPlayerId)) {
				localRaceResult = aRaceResult;
			} else {
				remoteRaceResult = aRaceResult;
			}
		}
		// Without both results, the view stays as it is and does not move on to the score screen.
		if(localRaceResult == null || remoteRaceResult == null) {
			return;
		}

		// The strictly lower time wins. On a tie the remote player counts as the winner: 61.2
		// against 61.2 gives localWon false.
		bool localWon = localRaceResult.RaceTime < remoteRaceResult.RaceTime;

		guiTauntText.text = lastRace.raceData.RaceEndMessage;
		screenshotTauntText.text = lastRace.raceData.RaceEndMessage;

		Player winningPlayer;
		Player losingPlayer;
		if(localWon) {
			winningPlayer = localRaceResult.Player;
			losingPlayer = remoteRaceResult.Player;
		}
		else {
			winningPlayer = remoteRaceResult.Player;
			losingPlayer = localRaceResult.Player;
		}

		//instantiate winner vehicle
		GameObject winnerObject = this.SpawnCar(winningPlayer.Vehicle, winnerCarSpawnPoint, "PlayerCar", winningPlayer);

		//instantiate loser vehicle
		GameObject loserObject = this.SpawnCar(losingPlayer.Vehicle, loserCarSpawnPoint, "Default", losingPlayer);

		winnerObject.transform.localScale = Vector3.one;
		// The loser is shown at 80% size and put back on its spawn point's position after scaling.
		loserObject.transform.localScale = Vector3.one * .8f;
		loserObject.transform.position = loserCarSpawnPoint.transform.position;


		//setup winner belberen
		winnerPoseBelberen.UpdateBelberen (winningPlayer.Outfit, winningPlayer);

		//setup loser belberen
		loserPoseBelberen.UpdateBelberen (losingPlayer.Outfit, losingPlayer);

	}

	private void SetupForTrack(string trackName) {
		//we need to disable the terrain for this scene
		referenceTerrain.SetActive (false);
		//generate custom track name
		trackName = trackName.Replace("Track", "BraggingScene");
		SceneManager.LoadScene (trackName, LoadSceneMode.Additive);
	}

	public void GoToScoreScreen()
	{
		// The game-end controller is notified first, then the cars and this view are removed.
		GameObject.Find ("GameEndViewController").GetComponent<GameEndViewController> ().ModalViewDismissed ();

		foreach (GameObject car in GameObject.FindGameObjectsWithTag("CarBody") ) {
			// Both the car and its body carry the tag; the car at their root is destroyed whole.
			Destroy (car.transform.root.gameObject);
		}

		Destroy(this.gameObject);
	}

	public void Share() {
		string screenShotPath = this.TakeScreenShot();
		this.ShareScreenshot(screenShotPath, "Check out this challenge in Belberen!");
	}

	private GameObject SpawnCar(Vehicle aVehicle, GameObject spawnPoint, string sortingLayerName, Player aPlayer) {
		SpawnHandler spawnHandler = ScriptableObject.CreateInstance<SpawnHandler> ();
		spawnHandler.vehicleDataObject = aVehicle;
		spawnHandler.StoreLastSpawnPoint (spawnPoint.transform.position, spawnPoint.transform.rotation);
		return spawnHandler.SpawnVehicleAtLastSpawnPointForGarage (aPlayer, true, sortingLayerName);

	}

	private string TakeScreenShot() {
		System.DateTime date = System.DateTime.Now;
		// The file name joins millisecond, second, minute, hour, day of year and year, with no
		// separators, in that order.
		string path = Application.temporaryCachePath + "/" + date.Millisecond.ToString() + date.Second.ToString() + date.Minute.ToString() + date.Hour.ToString() + date.DayOfYear.ToString() + date.Year.ToString() + ".png";
		screenShotTexture = new RenderTexture (screenShotConfig.X, screenShotConfig.Y, 24);
		screenShotCamera.enabled = true;
		// The float cast keeps the ratio fractional: 1920×1080 gives 1.777… instead of 1.
		screenShotCamera.aspect = screenShotConfig.X / (float)screenShotConfig.Y;
		screenShotCamera.targetTexture = screenShotTexture;
		screenShotCamera.Render ();
		// ReadPixels copies from RenderTexture.active, so the render target has to be made active
		// before the read.
		RenderTexture.active = screenShotTexture;

		Texture2D screenshot = new Texture2D (screenShotConfig.X, screenShotConfig.Y, TextureFormat.RGB24, false);
		screenshot.ReadPixels (new Rect (0, 0, screenShotConfig.X, screenShotConfig.Y), 0, 0);
		RenderTexture.active = null; //reset the active texture
		screenShotCamera.targetTexture = null;
		screenShotTexture.Release ();
		Destroy (screenShotTexture);

		byte[] textureData;
		if (screenShotConfig.Format == ScreenshotFormat.JPEG) {
			// Quality is multiplied by 100 and truncated for the JPEG encoder, e.g. 0.85 → 85.
			textureData = screenshot.EncodeToJPG ((int)(screenShotConfig.Quality * 100));
		} else {
			textureData = screenshot.EncodeToPNG ();
		}
		Destroy (screenshot);
		File.WriteAllBytes (path, textureData);
		// Disabled again, so the camera renders only while a screenshot is being taken.
		screenShotCamera.enabled = false;
		return path;
	}

	public void ShareScreenshot(string screenShotPath, string message) {
		Debug.Log ("Share Screenshot: " + screenShotPath + " Message: " + message);

		ShareManager.ShareScreenshot (screenShotPath, message);
	}
}

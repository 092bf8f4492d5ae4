/*
 * Tracks which scenes the player has moved through as a stack of entries, and loads scenes with
 * Unity's level loading; one copy of the component is created on first use and kept across scene
 * loads. Push, Present and Play methods add an entry that records the scene on screen, plus any
 * race, item class or data for the new scene. They then start a coroutine that waits one frame and
 * loads the scene, either replacing the loaded scenes or adding to them. Pop methods remove
 * entries from the top and can reload the scene that is revealed. PlayRace can hold back scene
 * activation: the coroutine and ActivateScene share the same levelLoadOperation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Gameplay;

public class NavigationController : MonoBehaviour
{
	
	/// <summary>
	/// Set once by SharedController and kept alive across scene loads by DontDestroyOnLoad.
	/// </summary>
	private static NavigationController sharedController;
	
	private string rootScene;
	/// <summary>
	/// Index 0 is the root and the last entry is the current scene; TopEntry and TopIndex read the
	/// last entry.
	/// </summary>
	private List<NavigationStackEntry> sceneStack;
	/// <summary>
	/// Written only by LoadSceneAsyncWithProgress and read by ActivateScene.
	/// </summary>
	private AsyncOperation levelLoadOperation;
	
	private void Awake()
	{
		// initialized here rather than in a constructor, since engine calls are not allowed there
		rootScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		
		// init scene stack with initial scene as the first entry
		sceneStack = new List<NavigationStackEntry>();
		// The root entry has no presenting scene.
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.sceneName = rootScene;
		sceneStack.Add(entry);
	}
	
	private void DisableEventSystem()
	{
		// Find only returns an active object with this exact name; input is switched off here
		// before a full scene load.
		GameObject eventSystemGameObject = GameObject.Find("EventSystem");
		eventSystemGameObject.SetActive(false);
	}
	
	public static NavigationController SharedController()
	{
		// AddComponent runs Awake at once, so the stack is seeded with the active scene before the
		// instance is returned.
		if (sharedController == null) {
			GameObject navgationGameObject = new GameObject();
			navgationGameObject.name = "NavigationController";
			sharedController = navgationGameObject.AddComponent<NavigationController>();
			DontDestroyOnLoad(navgationGameObject);
		}
		
		return sharedController;
	}
	
	public string PresentingSceneName()
	{
		// Needs at least two entries; for example, with [MainScene, Garage] it returns MainScene.
		return sceneStack[sceneStack.Count-2].sceneName;
	}
	
	public bool IsPresentedFromMainScene()
	{
		// presentingSceneName is set when an entry is pushed or presented, and is overwritten when
		// a pop reveals the entry.
		return TopEntry().presentingSceneName == "MainScene";
	}
	
	public void PlayRace(Jalrivik.Belberen.Gameplay.Race aRace, object callback = null, float delay = 0f)
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.raceData = aRace;
		entry.sceneName = aRace.Track.ScenePath;
		entry.raceType = aRace.Racetype;
		entry.isRace = true;
		entry.isReplayOnly = false;
		
		// A positive delay makes the coroutine load with activation off; the scene then waits
		// until ActivateScene runs after the delay.
		bool shouldDelayLevelLoad = delay > 0;
		if(shouldDelayLevelLoad) {
			// ActivateScene reads levelLoadOperation, which the coroutine only assigns one frame
			// after it starts.
			Invoke("ActivateScene",delay);
		}
		
		sceneStack.Add(entry);
		// The callback receives the AsyncOperation through reflection so it can show load
		// progress.
		StartCoroutine(LoadSceneAsyncWithProgress(aRace.Track.ScenePath,callback,shouldDelayLevelLoad));
	}
	
	public void PlayReplay(Jalrivik.Belberen.Gameplay.Race aRace, object callback = null)
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.raceData = aRace;
		entry.sceneName = aRace.Track.ScenePath;
		entry.raceType = aRace.Racetype;
		entry.isRace = true;
		// Same as PlayRace except the entry is flagged replay-only and activation is never
		// delayed.
		entry.isReplayOnly = true;
		
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsyncWithProgress(aRace.Track.ScenePath,callback,false));
	}
	
	public void UpdateCurrentRace(Jalrivik.Belberen.Gameplay.Race aRace)
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.raceData = aRace;
		entry.sceneName = aRace.Track.ScenePath;
		entry.raceType = aRace.Racetype;
		entry.isRace = true;
		entry.isReplayOnly = false;
		
		// Swaps the top entry for new race data without loading any scene.
		sceneStack.RemoveAt(sceneStack.Count - 1);
		sceneStack.Add(entry);
	}
	
	public void PlayPracticeTrack(string trackName, RaceType raceType)
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.sceneName = trackName;
		entry.raceType = raceType;
		entry.isRace = true;
		entry.isReplayOnly = false;
		
		sceneStack.Add(entry);
		// No raceData is stored here, unlike PlayRace.
		StartCoroutine(LoadSceneAsync(trackName));
	}
	
	public void PlayTutorialTrack()
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.sceneName = "TutorialTrack";
		entry.raceType = RaceType.TUTORIAL_RACE_TYPE;
		entry.isRace = true;
		entry.isReplayOnly = false;
		// A fresh Race is created so the tutorial entry still carries race data with the tutorial
		// type.
		entry.raceData = new Jalrivik.Belberen.Gameplay.Race();
		entry.raceData.Racetype = RaceType.TUTORIAL_RACE_TYPE;
		
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsync(entry.sceneName));
	}
	
	public void SetRootScene(string sceneName)
	{
		// When the name differs, a new root is inserted below everything and the old root moves to
		// index 1; for example, [Splash] becomes [MainScene, Splash].
		if(sceneStack[0].sceneName != sceneName) {
			NavigationStackEntry entry = new NavigationStackEntry();
			entry.sceneName = sceneName;
			sceneStack.Insert(0,entry);
		}
		rootScene = sceneName;
	}
	
	public void PushScene(string sceneName, object scenedata)
	{
		DisableEventSystem();
		NavigationStackEntry entry = new NavigationStackEntry();
		// Records the scene on screen, which IsPresentedFromMainScene and the pop methods later
		// read.
		entry.presentingSceneName = TopEntry().sceneName;
		entry.sceneName = sceneName;
		entry.data = scenedata;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsync(sceneName));
	}
	
	public void PushScene(string sceneName)
	{
		DisableEventSystem();
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.presentingSceneName = TopEntry().sceneName;
		entry.sceneName = sceneName;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsync(sceneName));
	}
	
	public void PushScene(string sceneName, ItemClass aItemClass)
	{
		DisableEventSystem();
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.presentingSceneName = TopEntry().sceneName;
		entry.sceneName = sceneName;
		entry.itemClass = aItemClass;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsync(sceneName));
	}
	
	public void PresentShop(string sceneName, ItemClass aItemClass)
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.presentingSceneName = TopEntry().sceneName;
		entry.sceneName = sceneName;
		entry.itemClass = aItemClass;
		sceneStack.Add(entry);
		// The load is additive, so the presenting scene stays loaded and the EventSystem is left
		// enabled.
		StartCoroutine(LoadSceneAdditiveAsync(sceneName));
	}
	
	public void PresentIAPStore(bool presentHardCurrency = true)
	{
		string sceneName = "IAPStoreScene";
		
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.presentingSceneName = TopEntry().sceneName;
		entry.sceneName = sceneName;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAdditiveAsync(sceneName));
	}
	
	public void PresentScene(string sceneName)
	{
		NavigationStackEntry entry = new NavigationStackEntry();
		entry.presentingSceneName = TopEntry().sceneName;
		entry.sceneName = sceneName;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAdditiveAsync(sceneName));
	}
	
	public void PopScene(bool reloadPreviousScene = false)
	{
		if(reloadPreviousScene == true){
			DisableEventSystem();
		}
		
		// BackPress is told which scene is being left before the stack changes.
		EventHandler.SharedEventHandler().BackPress(TopEntry().sceneName);
		
		if(sceneStack.Count > 1) {
			string presentingSceneName = TopEntry().sceneName;
			sceneStack.RemoveAt(TopIndex());
			NavigationStackEntry entry = TopEntry();
			// Race entries under the popped scene are also dropped, so backing out lands on the
			// nearest non-race scene.
			while(entry.isRace == true) {
				sceneStack.RemoveAt(TopIndex());
				entry = TopEntry();
			}
			// The revealed entry remembers the scene just left; for example, popping a race from
			// [Main, Garage, Race] gives Garage the presenting scene Race.
			entry.presentingSceneName = presentingSceneName;
			
			if(reloadPreviousScene == true) {
				// The entry stays on top and its scene is loaded fresh with a full load; without
				// reload, only the stack changes.
				sceneStack.RemoveAt(TopIndex());
				sceneStack.Add(entry);
				
				StartCoroutine(LoadSceneAsync(entry.sceneName));
			}
		} else {
			if(reloadPreviousScene == true) {
				// With only the root left nothing is removed, and the root scene is reloaded.
				StartCoroutine(LoadSceneAsync(sceneStack[0].sceneName));
			}
		}
	}
	
	public void PopToScene (string sceneName, bool reloadPreviousScene = false)
	{
		if(reloadPreviousScene == true){
			DisableEventSystem();
		}
		if(sceneStack.Count > 1) {
			string presentingSceneName = TopEntry ().sceneName;
			sceneStack.RemoveAt(TopIndex());
			
			NavigationStackEntry entry = TopEntry();
			// Entries are removed until the name matches or only the root remains; for example,
			// PopToScene("Shop") on [Main, Shop, Garage, Paint] stops at Shop, whose presenting
			// scene becomes Paint.
			while(entry.sceneName.Equals (sceneName) == false && sceneStack.Count > 1) {
				sceneStack.RemoveAt(TopIndex ());
				entry = TopEntry ();
			}
			entry.presentingSceneName = presentingSceneName;
	
			if(reloadPreviousScene == true) {
				sceneStack.RemoveAt(TopIndex ());
				sceneStack.Add (entry);

				StartCoroutine(LoadSceneAsync(entry.sceneName));
			}
		} else {
			if(reloadPreviousScene == true){
				StartCoroutine(LoadSceneAsync(sceneStack[0].sceneName));
			}
		}
	}
	
	public void InitToMainScene()
	{
		// The stack is replaced by a single MainScene entry that has no presenting scene.
		sceneStack.RemoveRange(0,sceneStack.Count-1);
		sceneStack = null;
		sceneStack = new List<NavigationStackEntry>();

		NavigationStackEntry entry = new NavigationStackEntry();
		entry.sceneName = "MainScene";
		entry.presentingSceneName = null;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsync(sceneStack[0].sceneName));
	}
	
	public void PopToMainMenu()
	{
		DisableEventSystem();
		// This value is used when the top entry has no scene name.
		string prevScene = "PlaceHolder";
		
			if(sceneStack.Capacity>0)
			{
				if(TopEntry().sceneName != null)
				{
					prevScene = TopEntry().sceneName;
				}
			}
		
		sceneStack.RemoveRange(0,sceneStack.Count-1);
		sceneStack = null;

		sceneStack = new List<NavigationStackEntry>();

		NavigationStackEntry entry = new NavigationStackEntry();
		entry.sceneName = "MenuScene";
		// The lone MenuScene entry remembers the scene it came from.
		entry.presentingSceneName = prevScene;
		sceneStack.Add(entry);
		StartCoroutine(LoadSceneAsync(sceneStack[0].sceneName));
	}
	
	private int TopIndex()
	{
		return sceneStack.Count-1;
	}
	
	public NavigationStackEntry TopEntry()
	{
		return sceneStack[TopIndex()];
	}
	
	public ItemClass CurrentItemClass()
	{
		return sceneStack[TopIndex()].itemClass;
	}
	
	private void LogStack(List<NavigationStackEntry> entries = null)
	{
		Debug.Log("{");
		// Logs the given entries, or the whole stack when none are passed.
		foreach(NavigationStackEntry entry in entries != null ? entries : sceneStack) {
			Debug.Log ("\t" + sceneStack.IndexOf(entry) + " => " + entry.sceneName);
		}
		Debug.Log ("}");
	}
	
	public IEnumerator LoadSceneAdditiveAsync(string sceneName)
	{
		// The yield defers the load to the next frame, so the calling method returns first.
		yield return null;
		// The additive load keeps the scenes already loaded.
		Application.LoadLevelAdditiveAsync(sceneName);
	}
	
	public IEnumerator LoadSceneAsync(string sceneName)
	{	
		// loads a new scene
		yield return null;
		// A full load unloads the current scenes; this controller survives because of
		// DontDestroyOnLoad.
		Application.LoadLevelAsync(sceneName);
	}
	
	void ActivateScene()
	{
		// Lets a load that PlayRace's delay held back finish activating.
		levelLoadOperation.allowSceneActivation = true;
	}
	
	private IEnumerator LoadSceneAsyncWithProgress(string sceneName, object callback, bool delayLevelLoad)
	{	
		// loads a new scene
		yield return null;
		levelLoadOperation = Application.LoadLevelAsync(sceneName);
		// When this is false, the scene waits at the ready point until ActivateScene sets it to
		// true.
		levelLoadOperation.allowSceneActivation = !delayLevelLoad;
		
		object[] invocationParameters = new object[] {
			levelLoadOperation
			};
		
		if(callback != null) {
			// The callback object must expose a public SetSceneLoadingOperation method that
			// accepts the AsyncOperation.
			System.Reflection.MethodInfo method = callback.GetType().GetMethod("SetSceneLoadingOperation");
			method.Invoke(callback, invocationParameters);
		}
	}
}

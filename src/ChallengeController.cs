/*
 * Keeps one challenge controller that lives across scene loads and tracks the challenge in
 * progress: the opponent, whether the challenge is incoming, and the race being replayed. Callers
 * reach it through CurrentController, start a challenge with InitiateChallengeAgainstPlayer or
 * ReplayChallenge, and read the state back through the getters.
 */
using UnityEngine;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;

public class ChallengeController : ScriptableObject {
	
	private static ChallengeController currentController;
	
	private Jalrivik.Belberen.Gameplay.Race _currentRace;
	private bool _isIncomingChallenge;
	
	public Jalrivik.Belberen.Gameplay.Replay player1Gameplay;
	public Jalrivik.Belberen.Gameplay.Replay player2Gameplay; 
	public Jalrivik.Belberen.Player.Player player2;

	/// <summary>
	/// Unity's overloaded == also treats a destroyed instance as null, so a destroyed controller is
	/// replaced here. DontDestroyOnLoad lets the same instance survive scene changes.
	/// </summary>
	public static ChallengeController CurrentController (){
		if (currentController == null) {
			currentController = CreateInstance<ChallengeController> ();
			DontDestroyOnLoad (currentController);
			currentController.Initialize ();
		}
		return currentController;
	}
	
	private void Initialize(){
		_currentRace = null;
	}
	#region Initiated challenges
	/// <summary>
	/// Leaves _currentRace untouched, so GetCurrentChallenge may still return a race set earlier by
	/// ReplayChallenge.
	/// </summary>
	public void InitiateChallengeAgainstPlayer(Jalrivik.Belberen.Player.Player player2){
		_isIncomingChallenge = false;
		this.player2 = player2;
	}
	
	public void InitiatedChallengeBeganRacing(){}
	
	public void InitiatedChallengeFinishedRacing(){
	}
	#endregion
	
	/// <summary>
	/// Passing null clears the current race.
	/// </summary>
	public void ReplayChallenge(Jalrivik.Belberen.Gameplay.Race aChallenge){
		_isIncomingChallenge = false;
		_currentRace = aChallenge;
	}
	
	public Jalrivik.Belberen.Gameplay.Race AcceptedChallenge(Jalrivik.Belberen.Player.Player aPlayer, Jalrivik.Belberen.Gameplay.Race aChallengeRace){
		return null;
	}

	public void IncomingChallengeBeganRacing(){}
	
	public Jalrivik.Belberen.Gameplay.Race IncomingChallengeFinishedRacing(){
		return new Jalrivik.Belberen.Gameplay.Race();
	}
	
	#region Getters
	
	public bool isIncomingchallenge(){
		return _isIncomingChallenge;
	}
	
	public Jalrivik.Belberen.Gameplay.Race GetCurrentChallenge(){
		return _currentRace;
	}
	#endregion
}

/*
 * Lets the player pick a friend to race. Start hands this GameObject to the FriendListPopulator on
 * friendListView as its delegate. SelectedFriend then starts a challenge against the chosen player
 * through the current ChallengeController and pushes PreRaceScene, and the back button pops the
 * scene with animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;

public class ChallengeSceneController : MonoBehaviour {

	public Canvas mainCanvas;
	public GameObject friendListView;

	void Awake() {
	}

	void Start() {
		FriendListPopulator aFriendListPopulator = friendListView.GetComponent<FriendListPopulator>();
		aFriendListPopulator.SetDelegate(this.gameObject);
	}

	void Update() {
	}

	public void SelectedFriend(Player aFriend) {
		ChallengeController aChallengeController = ChallengeController.CurrentController();
		aChallengeController.InitiateChallengeAgainstPlayer(aFriend);
		LoadPreRaceScene();
	}

	void LoadPreRaceScene() {
		NavigationController.SharedController().PushScene("PreRaceScene");
	}

    public void OnBackButtonPress()
    {
        bool animate = true;
        NavigationController.SharedController().PopScene(animate);
    }

}

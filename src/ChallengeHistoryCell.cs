/*
 * Shows one past race as a row in a history list. Awake clears the labels, hides both icons and
 * caches the local player's id, so it must run before SetData. SetData stores the race and picks a
 * head-to-head or a matched-race layout by race type. Both layouts find the user's result by
 * comparing each result's player id with the cached id. A tap forwards the stored race to the
 * GameObject given to setClickDelegate.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;

public class ChallengeHistoryCell : MonoBehaviour
{
    public Text userNameLabel;
    public Text opponentLabel;
    public Text statusLabel;
    public Text racePositionLabel;
	public Image  winIcon;
	public Image loseIcon;

	/// <summary>
	/// Set by SetData and passed along when the cell is tapped.
	/// </summary>
	private Race currentChallenge;
    private string currentPLayerId;


	// for onclick callback
	private GameObject clickDelegate;


	void Awake()
	{
		winIcon.enabled = false;
		loseIcon.enabled = false;

		userNameLabel.text = string.Empty;
		opponentLabel.text = string.Empty;
		statusLabel.text = "Complete";
        currentPLayerId = GameData.SharedData().localPlayer.Id;
	}


	public void setClickDelegate(GameObject aDelegate)
	{
		clickDelegate = aDelegate;
	}

    /// <summary>
    /// The user is identified through the id cached in Awake, not through currentPlayer. Race types
    /// other than the two handled leave the cell as Awake set it.
    /// </summary>
    public void SetData(Race aChallenge, Player currentPlayer)
    {
        currentChallenge = aChallenge;

        switch (aChallenge.Racetype)
        {
        case RaceType.CHALLENGE_RACE_TYPE:
            UpdateChallengeRaceUI();
            break;

        case RaceType.MATCHED_RACE_TYPE:
            UpdateMatchedRaceUI();
            break;

        default:
            return;
        }

    }

    private void UpdateChallengeRaceUI()
    {
        // Only exactly two results give a win/lose verdict. Any other count shows placeholder
        // names and the lose icon.
        if (currentChallenge.Results.Count == 2)
        {
            RaceResult playerResult = null;
            RaceResult opponentResult = null;

            foreach (RaceResult result in currentChallenge.Results)
            {
                // NOTE foolproof for switched result ordering
                if (result.Player.Id == currentPLayerId)
                {
                    playerResult = result; // the user
                }
                else
                {
                    opponentResult = result; // the opponent
                }
            }

            //Populate UI
            userNameLabel.text = playerResult.Player.Profile.UserName + "(You)";
            opponentLabel.text = opponentResult.Player.Profile.UserName;

            // The lower race time wins, and a tie counts as a loss: for example, 61200 against
            // 61200 shows "You lost".
            if (playerResult.RaceTime < opponentResult.RaceTime)
            {
				statusLabel.text = "You won";
                winIcon.enabled = true;
                loseIcon.enabled = false;

            }
            else
            {
                statusLabel.text = "You lost";
                winIcon.enabled = false;
                loseIcon.enabled = true;
            }
        }
        else
        {
            userNameLabel.text = "You";
            opponentLabel.text = "Opponent";
            winIcon.enabled = false;
            loseIcon.enabled = true;
            statusLabel.text = "Unknown result";
        }
    }


    /// <summary>
    /// Every result whose player id differs from the user's counts as an opponent. All of them are
    /// ranked together with the user.
    /// </summary>
    private void UpdateMatchedRaceUI()
    {
        RaceResult playerResult = null;
        System.Collections.Generic.List<RaceResult> opponentsResults = new System.Collections.Generic.List<RaceResult>();

        foreach (RaceResult result in currentChallenge.Results)
        {
            // NOTE foolproof for switched result ordering
            if (result.Player.Id.Equals(currentPLayerId))
            {
                playerResult = result; // the user
            }
            else
            {
                opponentsResults.Add(result); // the opponent
            }
        }

        //Populate UI
        userNameLabel.text = playerResult.Player.Profile.UserName;
        statusLabel.text = "Matched Race";      
        racePositionLabel.text = CalculatePlayerPosition(playerResult, opponentsResults) + string.Empty;
    }


    //Calculate a position in the race based on best race time.
    private int CalculatePlayerPosition(RaceResult playerResult, System.Collections.Generic.List<RaceResult> opponentsResults)
    {
        long playerRaceTime = playerResult.RaceTime;

        System.Collections.Generic.List<long> raceTimes = new System.Collections.Generic.List<long>();

        foreach (RaceResult result in opponentsResults)
        {
            raceTimes.Add(result.RaceTime);
        }
        raceTimes.Add(playerRaceTime);

        raceTimes.Sort();

        return raceTimes.IndexOf(playerRaceTime) + 1;
    }


    /// <summary>
    /// Unity's SendMessage calls ClickedChallengePanel, with the stored race, on the delegate
    /// object's components.
    /// </summary>
    public void ActionButtonTapped()
    {
		clickDelegate.SendMessage("ClickedChallengePanel", currentChallenge);
    }
}

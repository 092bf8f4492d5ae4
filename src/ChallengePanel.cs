/*
 * Shows one challenge row built around the opponent. SetData stores the race and calls UpdateUI,
 * which picks the result whose player Id differs from GameData.SharedData().localPlayer.Id. That
 * result supplies the opponent's user name, level and score, and the opponent's avatar is rebuilt
 * inside avatarSlot. Clicking forwards the stored race to a delegate GameObject, so
 * setClickDelegate must run before OnClick. A private helper turns a ChallengeState into status
 * text from the local player's side.
 */
using System;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  Panel that represents the challenges the current user has accepted
///  as of now.
/// </summary>
public class ChallengePanel : MonoBehaviour
{
    /// <summary>
    /// Filled with the opponent's profile user name, not the local player's.
    /// </summary>
    public Text usernameLabel;
    /// <summary>
    /// Opponent's level, turned into text by concatenating it with an empty string.
    /// </summary>
    public Text userLevelLabel;
    public Text userScoreLabel;
    /// <summary>
    /// Parent object passed to AvatarBuilder for the opponent's avatar.
    /// </summary>
    public GameObject avatarSlot;

    private Race currentChallenge;
    private GameData currentPLayer;
    /// <summary>
    /// Receives the ClickedChallengePanel message and must be assigned through setClickDelegate
    /// before OnClick fires.
    /// </summary>
    private GameObject clickDelegate;

    /// <summary>
    /// Avatar from the last UpdateUI, destroyed on the next refresh so the slot never holds two
    /// avatars.
    /// </summary>
    private GameObject avatar;

    public void setClickDelegate(GameObject aDelegate)
    {
        this.clickDelegate = aDelegate;
    }

    public void OnClick()
    {
        // DontRequireReceiver lets a delegate without a ClickedChallengePanel method ignore the
        // message; the stored race is the argument.
        clickDelegate.SendMessage("ClickedChallengePanel", currentChallenge, SendMessageOptions.DontRequireReceiver);
    }

    ///<summary>Set the information to be displayed in this panel.</summary>
    public void SetData(Race aChallenge, Player currentPlayer)
    {
        this.currentChallenge = aChallenge;
        // If the race has no results or no opponent, UpdateUI returns early and the panel keeps
        // its earlier contents.
        UpdateUI();
    }

    private void UpdateUI()
    {
        // No results means no opponent to show, so nothing is updated.
        if (currentChallenge.Results == null || currentChallenge.Results.Count < 1)
        {
            return;
        }
        RaceResult opponentResult = null;
        string localPlayerId = GameData.SharedData().localPlayer.Id;

        foreach (RaceResult val in currentChallenge.Results)
        {
            // Only non-local results are kept; with several of them, the last one in the list is
            // shown.
            if (!val.Player.Id.Equals(localPlayerId))
            {
                opponentResult = val;
            }
        }
        // A race holding only the local player's result leaves the panel unchanged.
        if (opponentResult == null)
        {
            return;
        }
        this.usernameLabel.text = opponentResult.Player.Profile.UserName;
        // The empty-string prefix turns the number into text, so a level of 7 shows as "7".
        this.userLevelLabel.text = "" + opponentResult.Player.Stats.Level;
        this.userScoreLabel.text = "" + opponentResult.Player.Stats.Score;

        // Destroying the previous avatar before building a new one keeps one avatar per panel when
        // SetData is called again.
        if (avatar != null) {
            GameObject.Destroy(avatar);
            avatar = null;
        }
        AvatarBuilder builder = new AvatarBuilder();
        avatar = builder.BuildPoseBelberenForPlayer(opponentResult.Player, avatarSlot, null, 0.75f);
    }

    /// <summary>
    /// Maps the race's ChallengeState to status text. isUser1 picks whether the local player is
    /// player 1, the challenger, or player 2, the challenged.
    /// </summary>
    private String GetReadableChallengeFromState(Race aChallenge, bool isUser1 = true)
    {
        ChallengeState cstate = aChallenge.ChallengeState;
        RaceResult localPlayerResult = null;
        RaceResult opponentResult = null;
        string localPlayerId = GameData.SharedData().localPlayer.Id;

        foreach (RaceResult val in currentChallenge.Results)
        {
            if (val.Player.Id.Equals(localPlayerId))
            {
                localPlayerResult = val;
            }
            else
            {
                opponentResult = val;
            }
        }

        String answer;

        // A win needs the finished state and a strictly lower race time, so a tie such as 30.0
        // against 30.0 reads "You lost".
        bool localPlayerIsWinner = cstate == ChallengeState.FINISHED_CHALLENGE_STATE && localPlayerResult.RaceTime < opponentResult.RaceTime;

        // With isUser1 true, PLAYER1_* states describe the viewer and PLAYER2_* the opponent; the
        // else branch reverses this.
        if (isUser1)
        {  // you are user 1, your opponent is user 2
            switch (cstate)
            {
                case ChallengeState.INITIAL_CHALLENGE_STATE:
                    answer = "Waiting for your race";
                    break;
                case ChallengeState.FINISHED_CHALLENGE_STATE:
                    answer = localPlayerIsWinner ? "You won" : "You lost";
                    break;
                case ChallengeState.PLAYER1_QUIT_CHALLENGE_STATE:
                    answer = "You quit";
                    break;
                case ChallengeState.PLAYER1_RACING_CHALLENGE_STATE:
                    answer = "You're racing";
                    break;
                case ChallengeState.PLAYER1_TIMED_OUT_CHALLENGE_STATE:
                    answer = "You took too long";
                    break;
                case ChallengeState.PLAYER2_PUSHED_CHALLENGE_STATE:
                    answer = "Waiting for player 2 to accept";
                    break;
                case ChallengeState.PLAYER2_RECEIVED_CHALLENGE_STATE:
                    answer = "Player 2 saw challenge";
                    break;
                case ChallengeState.PLAYER2_CHALLENGE_EXPIRED_STATE:
                    answer = "Challenge expired";
                    break;
                case ChallengeState.PLAYER2_DECLINED_CHALLENGE_STATE:
                    answer = "Player 2 declined";
                    break;
                case ChallengeState.PLAYER2_QUIT_CHALLENGE_STATE:
                    answer = "Player 2 Aborted race";
                    break;
                case ChallengeState.PLAYER2_RACING_CHALLENGE_STATE:
                    answer = "Player 2 is now racing";
                    break;
                case ChallengeState.PLAYER2_RACE_TIMED_OUT_CHALLENGE_STATE:
                    answer = "Player 2 took too long";
                    break;
                default:
                    answer = "Status unknown";
                    break;
            }
        }
        else
        {
            // you are user 2, your opponent is user 1
            switch (cstate)
            {
                case ChallengeState.INITIAL_CHALLENGE_STATE:
                    answer = "Waiting opponent to race";
                    break;
                case ChallengeState.FINISHED_CHALLENGE_STATE:
                    answer = localPlayerIsWinner ? "You won" : "You lost";
                    break;
                case ChallengeState.PLAYER1_QUIT_CHALLENGE_STATE:
                    answer = "Opponent quit";
                    break;
                case ChallengeState.PLAYER1_RACING_CHALLENGE_STATE:
                    answer = "Opponent racing";
                    break;
                case ChallengeState.PLAYER1_TIMED_OUT_CHALLENGE_STATE:
                    answer = "Opponent took too long";
                    break;
                case ChallengeState.PLAYER2_PUSHED_CHALLENGE_STATE:
                    answer = "Ready for race";
                    break;
                case ChallengeState.PLAYER2_RECEIVED_CHALLENGE_STATE:
                    answer = "Expiring soon";
                    break;
                case ChallengeState.PLAYER2_CHALLENGE_EXPIRED_STATE:
                    answer = "Challenge expired";
                    break;
                case ChallengeState.PLAYER2_DECLINED_CHALLENGE_STATE:
                    answer = "You declined";
                    break;
                case ChallengeState.PLAYER2_QUIT_CHALLENGE_STATE:
                    answer = "You aborted race";
                    break;
                case ChallengeState.PLAYER2_RACING_CHALLENGE_STATE:
                    answer = "You are now racing";
                    break;
                case ChallengeState.PLAYER2_RACE_TIMED_OUT_CHALLENGE_STATE:
                    answer = "You took too long";
                    break;
                // Any state not listed falls back to "Status unknown".
                default:
                    answer = "Status unknown";
                    break;
            }
        }
        return answer;
    }
}

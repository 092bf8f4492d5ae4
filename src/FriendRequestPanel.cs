using System;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

/**
Object that contains the visual data of a player.
*/
public class FriendRequestPanel : MonoBehaviour
{
	public Text usernameLabel;
	public Text userLevelLabel;
	public Text userScoreLabel;
	public GameObject avatarSlot;

	private Player currentPlayer;
	private GameObject clickDelegate;
	private GameObject avatar;

	/* Set the click delegate, the object responsible to listen to click events.
	*/
	public void setClickDelegate(GameObject aDelegate)
	{
		clickDelegate = aDelegate;
	}

	/// <summary>
	/// buttonAction names the method called on the click delegate; a missing method is ignored
	/// silently.
	/// </summary>
	public void ActionButtonTapped(string buttonAction)
	{
		clickDelegate.SendMessage(buttonAction, currentPlayer, SendMessageOptions.DontRequireReceiver);
	}

	/*
	Set the data that will be displayed in the panel
	*/
	public void SetData(Player aplayer)
	{
		currentPlayer = aplayer;
		UpdateUI();
	}

	//Get all data from user and define all visual elements
	private void UpdateUI()
	{
		// A null player leaves the labels and avatar from the previous data unchanged.
		if (currentPlayer == null)
		{
			return;
		}

		usernameLabel.text = currentPlayer.Profile.UserName;
		userLevelLabel.text = "" + currentPlayer.Stats.Level;
		userScoreLabel.text = "" + currentPlayer.Stats.Score;

		if (avatar != null)
		{
			// The old avatar is destroyed before rebuilding so only one model stays in the slot.
			Destroy(avatar);
			avatar = null;
		}

		AvatarBuilder builder = new AvatarBuilder();
		// A null item builds the player's own look with no preview item.
		avatar = builder.BuildPoseBelberenForPlayer(currentPlayer, avatarSlot, null, 0.75f);

	}
}

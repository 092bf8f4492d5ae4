/*
 * Fills a panel with a player's name, score, level and a freshly built avatar, and forwards clicks
 * as a message. setUser stores the player that OnClick sends to the object given through
 * setClickDelegate.
 */
using UnityEngine;
using Jalrivik.Belberen.Player;
using UnityEngine.UI;

public class UserPanel : MonoBehaviour
{
	
	public Text usernameLabel, userLevelLabel, userScoreLabel, friendRequestLabel;
	public GameObject avatarSlot;
	private Player currentFriend;
	GameObject clickDelegate;
	GameObject avatar;
	
	
	public void setClickDelegate( GameObject aDelegate )
	{
		clickDelegate = aDelegate;
	}
	
	public void setUser( Player aFriend )
	{
		UpdateUI( aFriend );
		currentFriend = aFriend;
	}
	
	
	public void UpdateUI( Player aFriend ) 
	{
		usernameLabel.text = aFriend.Profile.UserName;
		userScoreLabel.text = aFriend.Stats.Score.ToString();
		userLevelLabel.text = aFriend.Stats.Level.ToString();
		
		// Removes the previous avatar so that repeated updates replace it rather than stacking
		// copies in the slot.
		if(avatar != null)
		{
			Destroy(avatar);
			avatar = null;
		}
		
		AvatarBuilder avatarbuilder = new AvatarBuilder();
		avatar = avatarbuilder.BuildPoseBelberenForPlayer(aFriend, avatarSlot, null, 0.75f);
		
		
	}
	
	
	public void OnClick()
	{
		// Passes the stored player. If the delegate has no ClickedUserPanel method, the message is
		// silently ignored.
		clickDelegate.SendMessage("ClickedUserPanel",currentFriend,SendMessageOptions.DontRequireReceiver);
	}
}

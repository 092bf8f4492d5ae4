/*
 * Shows the local player's posed Belberen with a menu that opens the headgear shop or the
 * customization screen. Start and StoreUpdateCallback both rebuild the avatar from GameData's
 * local player. StoreUpdateCallback is what the shop and customization screens send when they
 * close, and it also shows the menu panel again, which is hidden whenever one of them is opened.
 * The Escape key goes back only while WardrobeScene is the active scene.
 */
using Jalrivik.Belberen.Item;
using UnityEngine;
using UI = UnityEngine.UI;
using Jalrivik.Belberen.Player;
using UnityEngine.SceneManagement;

public class WardrobeViewController : MonoBehaviour {

	public GameObject wardrobeMenuPanel;		/** Buttons to change clothes etc */
	public GameObject poseBelberenSlot;			/** Where the belberen is loaded */
	public UI.Text hatsButtonText; 		/** Hats */

	private Player localPlayer;					/** Connection to player datas */
	private GameObject poseBelberen;				/** To be painted Belberen literally */

	// Use this for initialization
	void Start () {

		GameData data = GameData.SharedData ();
		this.localPlayer = data.localPlayer;	
		this.UpdateBelberen();
		this.hatsButtonText.text = data.GetStoreNameForItemClass(ItemClass.HEADGEAR);
		
		EventHandler.SharedEventHandler().WardrobeShow();
	}

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (SceneManager.GetActiveScene().name.Equals("WardrobeScene"))
            {
                this.OnBackPress();
            }
        }
    }

	public void StoreUpdateCallback() {
		this.wardrobeMenuPanel.SetActive (true);
		// The player is read from GameData again so changes made in the shop or customization
		// screen appear.
		this.localPlayer = GameData.SharedData().localPlayer;
		this.UpdateBelberen();
	}

	private void UpdateBelberen() {
		// The previous avatar is destroyed first so the slot never holds two avatars.
		if(this.poseBelberen != null) {
			Destroy(this.poseBelberen);
			this.poseBelberen = null;
		}

		AvatarBuilder builder = new AvatarBuilder();
		this.poseBelberen = builder.BuildPoseBelberenForPlayer(this.localPlayer, this.poseBelberenSlot, null, 0f);
	}

	public void OnHatsButtonPress() {
        OnShopButtonPress(ItemClass.HEADGEAR);
        EventHandler.SharedEventHandler().WardrobeHeadgearPress();
	}

	public void OnBelberenButtonPress() {
		this.wardrobeMenuPanel.SetActive (false);
		NavigationController.SharedController().PresentScene("BelberenCustomizationScreen");
        EventHandler.SharedEventHandler().WardrobeBelberenCustomizationPress();
	}

	public void OnShopButtonPress(ItemClass itemClass) {
		this.wardrobeMenuPanel.SetActive (false);
		NavigationController.SharedController ().PresentShop ("ShopScene", itemClass);
	}

	public void OnBackPress() {

		bool closeScene = true;

		NavigationController.SharedController ().PopScene (closeScene);
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Store screen; passes its message panel to the shared purchaser so purchase results show here.
/// </summary>
public class IAPStoreController : MonoBehaviour {

	public MessagePanel messagePanel;

	public void OnBackButtonPress () {
		NavigationController.SharedController().PopScene(false);
		// The store UI root is found by name, so renaming that object breaks the cleanup.
		GameObject storeUI = GameObject.Find("StoreUI");
		GameObject.Destroy (storeUI);
	}

	// Use this for initialization
	void Start () {
		GameData.SharedData().GetPurchaser().messagePanel = messagePanel;
		EventHandler.SharedEventHandler().InAppStoreShow();
	}

	// Update is called once per frame
	void Update () {

	}
}

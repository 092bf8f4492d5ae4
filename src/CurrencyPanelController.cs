using UnityEngine;
using UnityEngine.UI;

using Jalrivik.Belberen.Player;

/// <summary>
/// Shows the local player's name and both currency balances, with buttons that open the in-app
/// store. UpdateLabels runs in Awake and on each GameData.OnPlayerUpdate while the panel is
/// enabled. It sets the name at once but only stores the currency strings and raises a flag, and
/// Update writes them to the labels on the next frame. The currency buttons are hidden when
/// disableCurrencyButtons is set or in-app purchases are disabled.
/// </summary>
public class CurrencyPanelController : MonoBehaviour
{
    public Text softCurrencyLabel;
    public Text hardCurrencyLabel;
    public Text playerNameLabel;

    public GameObject softCurrencyButtonObject;
    public GameObject hardCurrencyButtonObject;

    public HorizontalLayoutGroup softCurrencyLayoutGroup;
    public HorizontalLayoutGroup hardCurrencyLayoutGroup;

    /// <summary>
    /// Raised by UpdateLabelsWithCurrencies and cleared by Update once the stored texts are copied
    /// into the labels.
    /// </summary>
    private bool shouldUpdateLabels = false;

    private string softCurrencyText;
    private string hardCurrencyText;

    public bool disableCurrencyButtons = false;

    void OnEnable() {
        // The handler is added in OnEnable and removed in OnDisable, so a disabled or destroyed
        // panel gets no player updates.
        GameData.OnPlayerUpdate += UpdateLabels;
    }

    void OnDisable() {
        GameData.OnPlayerUpdate -= UpdateLabels;
    }

    void Awake() {
        UpdateLabels();

        if (disableCurrencyButtons || !GameData.SharedData().InAppEnabled()) {
            DisableCurrencyButtons();
        }
    }

    void Update() {
        if (shouldUpdateLabels) {
            softCurrencyLabel.text = softCurrencyText;
            hardCurrencyLabel.text = hardCurrencyText;
            shouldUpdateLabels = false;
        }
    }

    private void DisableCurrencyButtons() {
        softCurrencyButtonObject.SetActive(false);
        hardCurrencyButtonObject.SetActive(false);
        // Both layout groups get the same right padding once their buttons are gone.
        softCurrencyLayoutGroup.padding.right = 15;
        hardCurrencyLayoutGroup.padding.right = 15;
    }

    public void UpdateLabels() {
        if (GameData.SharedData().localPlayer != null) {
            Player player = GameData.SharedData().localPlayer;
            Bank bank = player.Bank;

            UpdateLabelsWithCurrencies(player.Profile.UserName, bank.SoftCurrency, bank.HardCurrency);
        } else {
            // With no local player, the name is empty and both currencies show 0.
            UpdateLabelsWithCurrencies(string.Empty, 0, 0);
        }
    }

    public void OnGetSoftCurrencyPressed() {
        if (GameData.SharedData().InAppEnabled()) {
            EventHandler.SharedEventHandler().ClickedInAppPurchaseStoreButton();
            // The soft button passes false and the hard button passes true to PresentIAPStore.
            NavigationController.SharedController().PresentIAPStore(false);
        } else {
            // If in-app purchases are off when either button is pressed, both buttons are hidden.
            DisableCurrencyButtons();
        }
    }

    public void OnGetHardCurrencyPressed() {
        if (GameData.SharedData().InAppEnabled()) {
            EventHandler.SharedEventHandler().ClickedInAppPurchaseStoreButton();
            NavigationController.SharedController().PresentIAPStore(true);
        } else {
            DisableCurrencyButtons();
        }
    }


    private void UpdateLabelsWithCurrencies(string name, int softAmount, int hardAmount) {
        shouldUpdateLabels = true;
        softCurrencyText = string.Empty + softAmount;
        hardCurrencyText = string.Empty + hardAmount;
        playerNameLabel.text = name;
    }
}

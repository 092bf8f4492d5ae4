/*
 * Shows a generic push notification panel with a title, a body and up to two buttons, whose labels
 * and actions come from the notification's alertButtons. Awake hides the panel and
 * PresentNotification shows it, so isDisplayed reports that visibility. Any button dismisses the
 * view, and an action other than "dismiss" also opens the named scene through the navigation
 * controller. OnDestroy informs the presenting handler.
 */
using UnityEngine;
using Jalrivik.Api;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;

public class PushNotificationPanelController : MonoBehaviour, InotificationViewController {

    [SerializeField]
    public Image panel;

    [SerializeField]
    public Text titleLabel;

    [SerializeField]
    public Text bodyLabel;

    [SerializeField]
    public Text positiveBodyText;

    [SerializeField]
    public Text negativeBodyText;

    public TTNotificationHandler presentingHandler;

    private JSONObject buttons;


    private void Awake() {
        panel.gameObject.SetActive(false);
    }

    private void OnDestroy() {
        presentingHandler.DidDismissCurrentNotification();            
    }

    public void DismissNotification() {
        GameObject.Destroy(gameObject);
    }

    #region InotificationViewController

    public void SetNotificationData(object data) {
    
    }

    public void PresentNotification() {
        panel.gameObject.SetActive(true);
    }

    public void PrepareNotification(JSONObject aNotification) {
        if (aNotification != null) {
            titleLabel.text = aNotification.GetField("title").str;
            bodyLabel.text = aNotification.GetField("body").str;
            buttons = aNotification.GetField("alertButtons");
            // Entry 0 is the positive button and entry 1 the negative one; when an entry is
            // missing, the label's parent, the button itself, is hidden.
            if (buttons != null && buttons[0] != null) {
                positiveBodyText.text = buttons[0].GetField("title").str;
            } else {
                positiveBodyText.transform.parent.gameObject.SetActive(false);
            }
            if (buttons != null && buttons[1] != null) {
                negativeBodyText.text = buttons[1].GetField("title").str;
            } else {
                negativeBodyText.transform.parent.gameObject.SetActive(false);
            }
        } else {
            // A null notification destroys the view at once, and the handler still hears of it
            // through OnDestroy.
            DismissNotification();
        }
    }

    public void ActionButtonTapped(int buttonId) {
        // buttonId indexes the alertButtons array stored by PrepareNotification.
        string type = buttons[buttonId].GetField("action").str;
        switch (type) {
            // A null action is treated the same as "dismiss".
            case null:
            case "dismiss":
                DismissNotification();
                break;
            default:
                DismissNotification();
                // Goes through PresentScene on the shared navigation controller, after this view
                // has been scheduled for destruction.
                NavigationController.SharedController().PresentScene(type);
                break;
        }
    }

    public bool isDisplayed() {
        return panel.gameObject.activeSelf;
    }
    #endregion
}

/*
 * Shows a canvas when any 2D collider enters this object's trigger, optionally hiding the HUD and
 * slowing game time to a stop while the canvas is up. After HideMessage, Update ramps time back up
 * and disables this object once time runs at normal speed.
 */
using UnityEngine;

public class MessageTrigger : MonoBehaviour {
    public Canvas  messageCanvas;
    public bool stopTimeWhileShown;
    public bool turnOffHud;
    public float bulletTimeSpeed = 0.025f;

    private bool isDisplayed;
    private bool hasBeenDisplayed;

    private GameObject hudObject;


    void OnTriggerEnter2D(Collider2D other)
    {
        ShowMessage();
    }

    public void ShowMessage() {
        // Returns while the message is already up, so repeated trigger entries don't look up or
        // hide the HUD again; once hidden, the message can be shown again.
        if (isDisplayed && hasBeenDisplayed == false) 
        {
            return;
        }

        if (turnOffHud)
        {
            hudObject = GameObject.FindGameObjectWithTag("HUD");
            hudObject.SetActive(false);
        }
       

        isDisplayed = true;
        hasBeenDisplayed = false;
        messageCanvas.gameObject.SetActive(true);
    }

    public void HideMessage() {
        isDisplayed = false;
        hasBeenDisplayed = true;
        messageCanvas.gameObject.SetActive(false);

        if (turnOffHud && hudObject != null)
        {
            hudObject.SetActive(true);
        }
    }

    void Update()
    {
        if (hasBeenDisplayed == true)
        {
            if (isDisplayed == false && Time.timeScale < 1f && stopTimeWhileShown && hasBeenDisplayed == true)
            {
                // Mathf.Min caps the value at exactly 1, which lets the equality check below
                // succeed; at the default 0.025 per frame, recovery from 0 takes about 40 frames.
                Time.timeScale = Mathf.Min(Time.timeScale + bulletTimeSpeed, 1f);
            }

            if (Time.timeScale == 1f)
            {
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            if (isDisplayed == true && Time.timeScale > 0f && stopTimeWhileShown == true)
            {
                Time.timeScale = Mathf.Max(Time.timeScale - bulletTimeSpeed, 0f);
            }
        }
    }
}

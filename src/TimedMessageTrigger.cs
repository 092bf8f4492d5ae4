/*
 * Shows a canvas after six seconds of scaled game time, optionally hiding the HUD and slowing time
 * to a stop while the canvas is up. The message hides once the first CarBody-tagged vehicle found
 * at start moves faster than speed 1. After that, Update ramps time back to normal and disables
 * this object.
 */
using UnityEngine;

public class TimedMessageTrigger : MonoBehaviour {

    public Canvas messageCanvas;
    public bool stopTimeWhileShown;
    public bool turnOffHud;
    public float bulletTimeSpeed = 0.025f;



    private bool isDisplayed;
    private bool hasBeenDisplayed;

    private GameObject hudObject;

    void Start ()
    {
        // Keeps the first CarBody-tagged object that has VehiclePhysics; if there is none, the
        // speed check in Update is skipped.
        foreach (GameObject gameObject in GameObject.FindGameObjectsWithTag("CarBody"))
        {
            if (gameObject.GetComponent<VehiclePhysics>() != null)
            {
                vehiclePhysics = gameObject.GetComponent<VehiclePhysics>();
                break;
            }
        }
    }

    public void ShowMessage()
    {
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

    public void HideMessage()
    {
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
                Time.timeScale = Mathf.Min(Time.timeScale + bulletTimeSpeed, 1f);
            }

            if (Time.timeScale == 1f)
            {
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            // This check runs even before the message appears, so driving off early marks the
            // message as done. Once hasBeenDisplayed is set, the countdown below no longer runs on
            // later frames.
            if (vehiclePhysics != null && vehiclePhysics.VehicleSpeed() > 1f)
            {
                HideMessage();
            }

            // Counts down in scaled time and fires once; after reaching zero the timer stays at or
            // below zero and is not checked again.
            if (timeToTrigger > 0)
            {
                timeToTrigger -= Time.deltaTime;

                if (timeToTrigger <= 0)
                {
                    ShowMessage();
                }
            }

            if (isDisplayed == true && Time.timeScale > 0f && stopTimeWhileShown == true)
            {
                Time.timeScale = Mathf.Max(Time.timeScale - bulletTimeSpeed, 0f);
            }
        }
    }


    private VehiclePhysics vehiclePhysics;

    private float timeToTrigger = 6.0f;

}

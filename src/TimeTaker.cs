/*
 * Times a run and tracks the top speed of the vehicle that entered its trigger. TimerTrigger
 * objects start and stop it, and Reset clears the figures and destroys that vehicle. Unity also
 * calls the public Start on its own, so the clock runs from the moment the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeTaker : MonoBehaviour 
{
	string GetTimeString ()
	{
		// 65.43 seconds gives "01:05:43". Under a minute the minutes are dropped, so 5.43 gives
		// "05:43".
		int minutes = (int)(time/60);
		int seconds = (int)(time - (minutes*60));
		int hundredths = (int)((time - (minutes*60) - seconds)*100);
		string timeString = null;
		
		if (minutes > 0) 
		{
			timeString = string.Format("{0:00}:{1:00}:{2:00}",minutes, seconds, hundredths); 
		}
		else
		{
			timeString = string.Format("{0:00}:{1:00}",seconds, hundredths);
		}
		
		return timeString;
	}

	public Text timeLabel;
	public Text speedLabel;
	
  GameObject vehicle;
  VehiclePhysics vehiclePhysics;
  
	bool isRunning;

	void OnTriggerEnter2D (Collider2D collider) {

		if (collider.tag.Equals("CarBody"))
		{
		  // The tracked vehicle is the parent of the collider tagged CarBody.
		  vehicle = collider.transform.parent.gameObject;
		  vehiclePhysics = vehicle.GetComponent<VehiclePhysics>();
		}
	} 
	
	float time;
	float topSpeed;
	
	public bool isFinished {get; private set;}

	public string TrackName ()
	{ 
		return transform.parent.name;
	}

	public float Seconds ()
	{
		return time;
	}

	public float TopSpeed ()
	{
		return topSpeed;
	}

	public void Reset ()
	{
		time = 0.0f;
		topSpeed = 0.0f;
		isFinished = false;
		isRunning = false;

    if (vehiclePhysics != null)
    {
      Destroy(vehiclePhysics.gameObject);
      vehicle = null;
      vehiclePhysics = null;
    }
	}

	void Update () {

		// Always calculate speed.

		if (isRunning)
		{
			time += Time.deltaTime;
		}
		timeLabel.text = GetTimeString ();

    if (vehiclePhysics != null)
    {
      // The factor 3.6 turns metres per second into km/h, and the result is floored. Top speed
      // only rises until Reset or Start clears it.
      float vehicleSpeed = Mathf.Abs (Mathf.Floor (vehiclePhysics.VehicleSpeed () * 3.6f));
      if (vehicleSpeed > topSpeed)
      {
        topSpeed = vehicleSpeed;
      }
      speedLabel.text = vehicleSpeed + " km/h [" + topSpeed + " km/h]";
    }

	}

	public float RecordedTime ()
	{
		return time;
	}

	public void Start ()
	{
		time = 0.0f;
		topSpeed = 0.0f;
		isFinished = false;
		isRunning = true;
	}

	public void Stop ()
	{
		isRunning = false;
		isFinished = true;
	}
}

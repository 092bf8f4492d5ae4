using UnityEngine;

/// <summary>
/// Kept across scene loads; local requests are held while it is paused, as during a race.
/// </summary>
public class LocalRequestQueueHandler : MonoBehaviour
{
	public bool IsPaused { get; private set; }

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	public void Pause ()
	{
		IsPaused = true;
	}

	public void Resume ()
	{
		IsPaused = false;
	}
}

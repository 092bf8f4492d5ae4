using UnityEngine;

/// <summary>
/// Blends idle, rev, acceleration and deceleration loops from smoothed RPM and load, with RPM on a
/// 0 to 1 scale.
/// </summary>
public class EngineSoundController : MonoBehaviour {

	public AudioSource idleAudioSource;
	public AudioSource revAudioSource;
	public AudioSource accelerationAudioSource;
	public AudioSource decelerationAudioSource;
	
	public float rpmSmoothing = 0.2f;
	public float loadsmoothing = 0.1f;
		
	public float instantRPM;
	public float instantLoad;
	
	public float targetLoad;
	public float targetRpm;
	
	private float rpmSmoothValue;
	private float loadSmoothValue;
	
	// Use this for initialization
	void Start () {
		targetRpm = 0f;		
		instantRPM = 0f;
		instantLoad = 0f;
		targetLoad = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		// SmoothDamp reaches the target in roughly rpmSmoothing seconds and needs the ref velocity
		// kept between frames.
		instantRPM = Mathf.SmoothDamp(instantRPM, targetRpm, ref rpmSmoothValue, rpmSmoothing);
		instantLoad = Mathf.SmoothDamp(instantLoad, targetLoad, ref loadSmoothValue, loadsmoothing);
		
		SetRPMforIdle(idleAudioSource);
		SetRPMforRev(revAudioSource);
	}

	public void setLoad(float value)
	{
		targetLoad = value;
	}

	public void setRPM(float value)
	{
		targetRpm = value;
	}
	
	public void StartEngine()
	{
		StartSource(revAudioSource);
		StartSource(idleAudioSource);
		StartSource(accelerationAudioSource);
		StartSource(decelerationAudioSource);
		
	}
	
	public void StopEngine()
	{
		StopSource(revAudioSource);
		StopSource(idleAudioSource);
		StopSource(accelerationAudioSource);
		StopSource(decelerationAudioSource);
	}

	private void StartSource(AudioSource aSource)
	{
		aSource.Play();
	}
	
	private void StopSource(AudioSource aSource)
	{
		aSource.Stop();
	}
	
	//set the engine sound for the lowest RPM
    private void SetRPMforIdle(AudioSource aSource)
	{
	    //max vol when rpm = 0, 0 vol when rpm = 0.1f
	    aSource.volume = Remap(instantRPM, 0f, 0.1f, 1f, 0f);
	
	    //0.9 pitch when rpm = 0 and 1.5 pitch when rpm = 0.09f
	    aSource.pitch = Remap(instantRPM, 0f, 0.09f, 0.9f, 1.5f) * Time.timeScale;
	}
	
	//Set the engine notes for when revving
    private void SetRPMforRev(AudioSource aSource)
	{
	    //No sound when rpm = 0. Reach 0.8 vol when rpm = 0.1f
	    aSource.volume = Remap(instantRPM, 0f, 0.1f, 0f, 0.8f);
	
	    //pitch 0.5 when rpm = 0.1f and 1 when fully revved
	    aSource.pitch = Remap(instantRPM, 0.1f, 1, 0.5f, 1f) * Time.timeScale;
	
	    //pitch set for the acc and dec source
	    accelerationAudioSource.pitch = aSource.pitch;
	    // Both load sources share the rev pitch, so they stay in tune with the engine note.
	    decelerationAudioSource.pitch = aSource.pitch;
		
		// Within plus or minus 0.01 both are silenced; otherwise one side plays and the other is
		// silenced.
		if (instantLoad > 0.01f)
		{
		    //play dec source if instantLoad is > 0
		    decelerationAudioSource.volume = instantLoad;
		    accelerationAudioSource.volume = 0f;
		}
		else if(instantLoad < -0.01f)
		{
		    //play acc source if instantLoad is < 0
		    accelerationAudioSource.volume = -instantLoad;
		    decelerationAudioSource.volume = 0f;
		}
		else
		{
		    accelerationAudioSource.volume = 0f;
		    decelerationAudioSource.volume = 0f;
		}
	}
	
	/// <summary>
	/// Linear map with no clamping; Unity clamps volume to 0 to 1, but pitch can go past the given
	/// range, e.g. idle at rpm 0.5 gives pitch 4.23.
	/// </summary>
	private float Remap(float value, float oldMin, float newMin, float oldMax, float newMax)
	{
		return ((value - oldMin) / (newMin - oldMin)) * (newMax - oldMax) + oldMax;
	}
}

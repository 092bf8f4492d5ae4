/*
 * When a collider named CarBody enters this trigger, moves the splash particle system to that
 * collider and plays it; when it leaves, stops the system.
 */
using UnityEngine;

public class ParticleEffectOnEnterZone : MonoBehaviour {

	public ParticleSystem initialSplashParticleSystem;
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name.Equals("CarBody"))
		{
			initialSplashParticleSystem.gameObject.transform.position = other.gameObject.transform.position;
			initialSplashParticleSystem.Play();
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.name.Equals("CarBody"))
		{
			initialSplashParticleSystem.Stop();
		}
	}
}

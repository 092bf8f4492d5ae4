/*
 * Plays each listed particle system when an object tagged CarBody enters this trigger; leaving
 * does not stop them.
 */
using UnityEngine;

public class ParticleTrigger : MonoBehaviour
{
    public ParticleSystem[] particleSystems;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("CarBody"))
        {
            foreach (ParticleSystem particleSystem in particleSystems)
            {
                particleSystem.Play();
            }
        }
    }
}

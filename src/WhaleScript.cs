/*
 * Cycles a particle emitter: it waits waitInterval seconds, plays for effectInterval seconds,
 * stops, and repeats.
 */
using UnityEngine;

public class WhaleScript : MonoBehaviour
{
    public float waitInterval;
    public float effectInterval;
    public ParticleSystem currentEmitter;

    bool effectOn;
    float timeToStateChange;

    void Start()
    {
        effectOn = false;
        timeToStateChange = waitInterval;
    }

    void Update()
    {
        timeToStateChange -= Time.deltaTime;
        // The timer is reset rather than having its overshoot carried over, so each phase runs up
        // to one frame longer than configured.
        if (timeToStateChange < 0)
        {
            effectOn = !effectOn;
            if (effectOn)
            {
                timeToStateChange = effectInterval;
                currentEmitter.Play();
            }
            else
            {
                timeToStateChange = waitInterval;
                currentEmitter.Stop();
            }
            
        }
    }
}

/*
 * Fires the animator's jump trigger at start and then repeatedly, rescheduling itself through
 * Invoke after a random 0.8 to 2.5 seconds.
 */
using UnityEngine;

public class JumpingFishController : MonoBehaviour {
    public Animator animator; 

    public float randomInterval() {
    	return Random.Range(0.8f, 2.5f);
    }

    void Start() {
        JumpLoop();
    }

    void JumpLoop() {
        Invoke("JumpLoop", randomInterval());
        jump();
    }

    public void jump() {
      animator.SetTrigger("jump");
    }
}

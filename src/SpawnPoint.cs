/*
 * Fires the hit trigger on a child animator whenever anything enters this trigger, if such an
 * animator exists.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour {
	private Animator flagAnimator;

	void Start () {
		flagAnimator = GetComponentInChildren<Animator>();
	}

	void OnTriggerEnter2D(Collider2D col) {
	    if(flagAnimator) {
	        flagAnimator.SetTrigger("hit");
	    }
	}
}

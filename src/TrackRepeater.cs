using System.Collections.Generic;
using UnityEngine;

/**
 * Add this script to one of the tracks we want to repeat.
 */
public class TrackRepeater : MonoBehaviour {

    public Transform target;    /** Target that the tracks follow */
    public List<Transform> repeatingObjects;/** Tracks */

	private int totalTrackLengtn;
    private float repeatingTrackLength = 39.0f; /** Constant because Unity is weird */
    private int lastShuffleXPos; /** Where the last shuffle happened */
    // Use this for initialization
    void Start () {
		// The cast applies before the multiply, so a 39.0 length with 3 tracks gives 117.
		this.totalTrackLengtn = ( int ) this.repeatingTrackLength * this.repeatingObjects.Count;
        this.lastShuffleXPos = (int)transform.position.x;
   }

    // FixedUpdate is called at a fixed time step
    void FixedUpdate() {

        int xTargetPosition = (int)this.target.position.x;
        
        if (this.CrossedHalfTrack(xTargetPosition))
        {
            ShuffleTracks(xTargetPosition);
        }
    }

    bool CrossedHalfTrack(int xPos)
    {
        // Integer division: 117 / 3 = 39, so a shuffle happens every 39 units moved in +x.
        return xPos - this.lastShuffleXPos >= this.totalTrackLengtn / 3;
    }

    void ShuffleTracks(int aPosition)
    {
        this.lastShuffleXPos = aPosition;

        Transform currentTrack = this.repeatingObjects[0];

        // Z is forced to 0 whatever it was before.
        currentTrack.position = new Vector3(currentTrack.position.x + this.totalTrackLengtn, currentTrack.position.y, 0);

        // Rotating the list keeps index 0 as the rearmost track.
        this.repeatingObjects.RemoveAt(0);

        this.repeatingObjects.Add(currentTrack);

        currentTrack = null;
    }
}

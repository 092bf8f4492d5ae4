/*
 * Plays back a recorded replay by scaling a time in seconds into the replay's integer time units
 * and finding the pair of recorded frames around it. It blends that pair, divides the stored
 * integers back into floats, and pushes the result to the vehicle and hero nodes. SetReplay must
 * be called before PlaybackFrame. Once the search runs past the last frame pair, reachedEnd
 * latches, and every later PlaybackFrame call returns at once because nothing clears it.
 */
using UnityEngine;
using Jalrivik.Belberen.Gameplay;

// Playback class that takes a Jalrivik replay object, interpolates frame times and sets up the playback ghost sprites.
public class Playback {
	public VehicleRecordNode targetVehicleNode;
	public HeroRecordNode targetHeroNode;
	/// <summary>
	/// Must match the factor the Recorder used to turn floats into ints, or every played-back value
	/// is off by the ratio.
	/// </summary>
	private float scalingFactor = 1000; 
	private float currentFrameTime;
	private bool reachedEnd = false;


	Replay currentReplay;
	/// <summary>
	/// Turns a stored integer back into its float value, for example 1500 / 1000 = 1.5.
	/// </summary>
	private float Decompress(int aValue) { 
		return aValue / scalingFactor;
	}
	
	public float CurrentFrameTime() {
		return currentFrameTime;
	}

	public void PlaybackFrame(float time) {
		if (reachedEnd) {
			return;
		}

		currentFrameTime = time;
		Frame trxFrame0 = currentReplay.Frames[0];
		// With a single-frame replay the loop below never runs, so both ends stay on frame 0 and
		// that frame is shown unchanged.
		Frame trxFrame1 = currentReplay.Frames[0];
		
		// Converts seconds to stored units so the value can be compared with ElapsedTime, for
		// example 1.5 s becomes 1500.
		time *= scalingFactor;
		
		for (int frameIndex = 0; frameIndex < currentReplay.Frames.Count - 1; frameIndex++) {
			trxFrame0 = currentReplay.Frames[frameIndex];
			trxFrame1 = currentReplay.Frames[frameIndex + 1];
			// The frame is already at or past the requested time, for example a time before the
			// first frame, so it is held without blending.
			if (trxFrame0.ElapsedTime >= time) {
				trxFrame1 = trxFrame0;
				break;
			}
			if (trxFrame0.ElapsedTime <= time && trxFrame1.ElapsedTime >= time) {
				break;
			}
			// The last pair was reached without bracketing the time, so the end flag latches while
			// this call still uses that last pair.
			if (frameIndex == currentReplay.Frames.Count - 2) {
				reachedEnd = true;
			}
				
		}
		
		Frame interpolatedFrame;
		// Equal times would make lengthBetweenFrames zero, so the first frame is used directly.
		if (trxFrame0.ElapsedTime != trxFrame1.ElapsedTime) {
			float lengthBetweenFrames = trxFrame1.ElapsedTime - trxFrame0.ElapsedTime;
			// Fraction of the way from frame0 to frame1, for example frames at 1400 and 1600 with
			// time 1500 give 0.5.
			float positionValue = (time - trxFrame0.ElapsedTime) / lengthBetweenFrames;
			interpolatedFrame = InterpolateFrames(trxFrame0, trxFrame1, positionValue);
				
		} else {
			interpolatedFrame = trxFrame0;
		}
		
		Vector4 position = new Vector4(
			Decompress(interpolatedFrame.X), 
			Decompress(interpolatedFrame.Y), 
			0, 
			Decompress(interpolatedFrame.R)
		);
		
		targetVehicleNode.SetCurrentFrame(
			position,
			Decompress(interpolatedFrame.VehicleWheelTurnRate),
			Decompress(interpolatedFrame.EnginePitch),
			Decompress(interpolatedFrame.VehicleFrontWheelHeight),
			Decompress(interpolatedFrame.VehicleRearwheelHeight)
		);
		
		targetHeroNode.SetRotationValues(
			Decompress(interpolatedFrame.HeroHeadRotation),
			Decompress(interpolatedFrame.HeroBodyRotation)
		);
	}
	
	/// <summary>
	/// Linear blend on stored integers where the cast truncates toward zero, for example 100 to 200
	/// at 0.25 gives (int)25 + 100 = 125.
	/// </summary>
	public int InterpolateInt(int val0, int val1, float time) {
		return ((int)((val1 - val0)*time) + val0);
	}
	
	private Frame InterpolateFrames(Frame frame0, Frame frame1, float time) {
		Frame newTrxFrame = new Frame();
		newTrxFrame.ElapsedTime = frame1.ElapsedTime - frame0.ElapsedTime;
		
		newTrxFrame.X = InterpolateInt(frame0.X, frame1.X, time);
		newTrxFrame.Y = InterpolateInt(frame0.Y, frame1.Y, time);
		
		
		// Angles are blended as quaternions so Slerp takes the short way across the 0/360 wrap,
		// for example 350 and 10 degrees at 0.5 give 0 rather than 180.
		Quaternion quat0 = Quaternion.Euler(0, 0, frame0.R / scalingFactor);
		Quaternion quat1 = Quaternion.Euler(0, 0, frame1.R / scalingFactor);
		
		Quaternion interpolated = Quaternion.Slerp(quat0, quat1, time);
		
		// eulerAngles.z comes back in the 0 to 360 range, so a recorded negative angle may return
		// as its positive equivalent.
		newTrxFrame.R = (int)(interpolated.eulerAngles.z * scalingFactor);
		
		newTrxFrame.VehicleFrontWheelHeight = InterpolateInt(frame0.VehicleFrontWheelHeight, frame1.VehicleFrontWheelHeight, time);
		newTrxFrame.VehicleRearwheelHeight = InterpolateInt(frame0.VehicleRearwheelHeight, frame1.VehicleRearwheelHeight, time);
		newTrxFrame.VehicleWheelTurnRate = InterpolateInt(frame0.VehicleWheelTurnRate, frame1.VehicleWheelTurnRate, time);
		
		quat0 = Quaternion.Euler(0, 0, frame0.HeroBodyRotation / scalingFactor);
		quat1 = Quaternion.Euler(0, 0, frame1.HeroBodyRotation / scalingFactor);
		interpolated = Quaternion.Slerp(quat0, quat1, time);
		newTrxFrame.HeroBodyRotation = (int)(interpolated.eulerAngles.z * scalingFactor);
		
		
		quat0 = Quaternion.Euler(0, 0, frame0.HeroHeadRotation / scalingFactor);
		quat1 = Quaternion.Euler(0, 0, frame1.HeroHeadRotation / scalingFactor);
		interpolated = Quaternion.Slerp(quat0, quat1, time);
		newTrxFrame.HeroHeadRotation = (int)(interpolated.eulerAngles.z * scalingFactor);
		
		newTrxFrame.EnginePitch = InterpolateInt(frame0.EnginePitch, frame1.EnginePitch, time);
		
		return newTrxFrame;
	}
	
	public void SetReplay(Replay aReplay) {
		currentReplay = aReplay;
	}
	
	public bool IsReplayOver() {
		return reachedEnd;
	}
	
	public double GetReplayLength() {
		return currentReplay.Length;
	}

	
}

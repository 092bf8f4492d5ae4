/*
 * Records a run by sampling the vehicle and hero nodes on every sixth RecordFrame call. Each
 * sampled float is multiplied by 1000 and floored to an int, then stored in a Frame appended to
 * the frames list. GetGamePlay then wraps that list with the track, total length and the local
 * player's vehicle and outfit. The constructor passes the same scaling factor to the hero node.
 * The constructor does not set gameData, so it must be assigned before GetGamePlay is called.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrivik.Belberen.Gameplay;

// Recorder class that can record a race replay (and it's ghost).
public class Recorder {
	
	public GameData gameData;
	public VehicleRecordNode targetVehicleNode;
	public HeroRecordNode targetHeroNode;
	public List<Frame> frames;
	
	/// <summary>
	/// Playback divides by this same factor, giving three decimal places of precision.
	/// </summary>
	private float scalingFactor = 1000;
	
	private int frameSkipCount = 0;
	private int skipRate = 6; // Record every 6th frame

	public Recorder (VehicleRecordNode aVehicleNode, HeroRecordNode aHeroNode) {
		frames = new List<Frame>();
		// Gives the hero node the same scale used here so both sides agree on units.
		aHeroNode.scalingFactor = scalingFactor;
		targetVehicleNode = aVehicleNode;
		targetHeroNode = aHeroNode;
	}
	
	private int Compress(float aValue) {
		// Flooring rounds down, for example 1.2345 becomes 1234 and -0.0005 becomes -1.
		return Mathf.FloorToInt(aValue * scalingFactor);
	}

	//RECORDING FRAME DATA
	public void RecordFrame(float time) {
		// The counter starts at 0, so the first call records; after a reset and increment it
		// reaches 6 five calls later, giving every sixth call.
		if (frameSkipCount % skipRate == 0) {
			Frame frame = new Frame();
			
			Vector4 trn = targetVehicleNode.GetCurrentTransform();
			int EnginePitch = Compress(targetVehicleNode.GetEngineRPM());
			int VehicleFrontWheelHeight = Compress(targetVehicleNode.GetFrontWheelHeight());
			int VehicleRearWheelHeight = Compress(targetVehicleNode.GetRearWheelHeight());
			int VehicleWheelTurnRate = Compress(targetVehicleNode.GetWheelSpeed());
			int HeroHeadRotation = Compress(targetHeroNode.GetHeadRotation());
			int HeroBodyRotation = Compress(targetHeroNode.GetBodyRotation());
			// Time is stored in thousandths of a second, which is the unit PlaybackFrame converts
			// its input into before searching.
			frame.ElapsedTime = Compress(time);
			frame.X = Compress(trn.x);
			frame.Y = Compress(trn.y);
			frame.R = Compress(trn.w);
			frame.VehicleFrontWheelHeight = VehicleFrontWheelHeight;
			frame.VehicleRearwheelHeight = VehicleRearWheelHeight;
			frame.VehicleWheelTurnRate = VehicleWheelTurnRate;
			frame.EnginePitch = EnginePitch;
			frame.HeroBodyRotation = HeroBodyRotation;
			frame.HeroHeadRotation = HeroHeadRotation;
			
			frames.Add(frame);
			frameSkipCount = 0;
		}
		
		frameSkipCount++;
	}

	// Get the gameplay object from recording
	public Replay GetGamePlay(double aTotalTime, Track aTrack) {
		Replay game = new Replay();
		game.Id = "1";
		game.PlayerId = gameData.localPlayer.Id;
		game.ScalingFactor = (int)scalingFactor;
		// Converts the seconds length to scaled units and floors it, for example 12.3456 s becomes
		// 12345.
		game.Length = Mathf.Floor((float)(aTotalTime * game.ScalingFactor));
		game.Track = aTrack;
		Jalrivik.Belberen.Garage.Vehicle playerVehicle = gameData.localPlayer.Vehicle;
		Jalrivik.Belberen.Outfit.Outfit playerOutfit = gameData.localPlayer.Outfit;
		game.Vehicle = playerVehicle;
		game.Outfit = playerOutfit;
		game.Frames = frames;
		
		return game;
	}
}

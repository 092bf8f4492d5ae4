using UnityEngine;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Player;


public class TestSpawner : MonoBehaviour 
{

	private VehicleBuilder builder;
	
	
	void Start ()
	{
		builder = ScriptableObject.CreateInstance<VehicleBuilder>();
	}
	
	/// <summary>
	/// Sets the tuning on the local player's vehicle, which the build uses.
	/// </summary>
	public void SpawnVehicleWithTuning(VehicleTuning aTuning)
	{
		if (builder != null)
		{
			Vehicle toBuild = GameData.SharedData().localPlayer.Vehicle;
			toBuild.Customization.Tuning = aTuning;
			builder.BuildVehicleAtPosition(GameData.SharedData().localPlayer, transform.position);
		}
		
	}
}

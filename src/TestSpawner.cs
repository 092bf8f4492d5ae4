using UnityEngine;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Player;


public class TestSpawner : MonoBehaviour 
{

	private VehicleBuilder builder;
	
	
	void Start ()
	{
		builder = (VehicleBuilder)ScriptableObject.CreateInstance<VehicleBuilder>();
	}
	
	/// <summary>
	/// The tuning is only stored on a local Vehicle that the build call never uses; the build works
	/// from the local player alone.
	/// </summary>
	public void SpawnVehicleWithTuning(VehicleTuning aTuning)
	{
		if (builder != null)
		{
			Vehicle toBuild = new Vehicle();
			toBuild.Customization.Tuning = aTuning;
			builder.BuildVehicleAtPosition(GameData.SharedData().localPlayer, transform.position);
		}
		
	}
}

/*
 * Drives a VehiclePhysics from inspector flags every frame: the handbrake overrides everything,
 * gas and brake both on or both off give neutral, gas alone calls Gas(1) and brake alone Gas(-1).
 */
using UnityEngine;

public class VehicleAutoPilot : MonoBehaviour
{
	public bool simulateGasButtonPress;
	public bool simulateBrakeButtonPress;
	public bool enableHandbrake;
	
	public VehiclePhysics vehiclePhysics;
	
	
    void Update()
	{
		if (vehiclePhysics != null)
		{
			if (enableHandbrake) 
			{
				vehiclePhysics.Brake(enableHandbrake);
			}
			else if (simulateGasButtonPress == simulateBrakeButtonPress)
			{
				vehiclePhysics.Neutral();
			}
	        else if (simulateGasButtonPress)
	        {
	            vehiclePhysics.Gas(1);
	        }
	        else if (simulateBrakeButtonPress)
	        {
	            vehiclePhysics.Gas(-1);
	        }
		}
    }
}

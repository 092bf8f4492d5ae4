/*
 * When a collider enters, hands the vehicle that owns it to an autopilot. Player control is turned
 * off, a VehicleAutoPilot is added if missing and linked to the vehicle's physics, and this
 * point's gas, brake and handbrake settings are copied onto it.
 */
using UnityEngine;

public class TestCarControlPoint: MonoBehaviour
{
    
    void OnTriggerEnter2D(Collider2D collider)
    {
        // Components are looked up on the collider's parent, so the collider must sit on a direct
        // child of the vehicle root.
        GameObject collidedObject = collider.gameObject.transform.parent.gameObject;
        VehicleControl vehicleControl = collidedObject.GetComponent<VehicleControl>();
        if (vehicleControl)
        {
            vehicleControl.enabled = false;
        }

        VehicleAutoPilot vehicleAutoPilot = collidedObject.GetComponent<VehicleAutoPilot>();
        if (vehicleAutoPilot == null)
        {
            vehicleAutoPilot = collidedObject.AddComponent<VehicleAutoPilot>();
            vehicleAutoPilot.vehiclePhysics = collidedObject.GetComponent<VehiclePhysics>(); 
        }
        // These settings are overwritten on every entry, so each control point passed replaces the
        // previous one's values.
        vehicleAutoPilot.simulateGasButtonPress = this.SimulateGasButtonPress;
        vehicleAutoPilot.simulateBrakeButtonPress = this.SimulateBrakeButtonPress;
        vehicleAutoPilot.enableHandbrake = this.EnableHandbrake; 
        
    }

    public bool SimulateGasButtonPress;
    public bool SimulateBrakeButtonPress;
    public bool EnableHandbrake;

}

/*
 * Turns each InputState passed to UpdateUserInput into an engine command, which Update re-applies
 * to VehiclePhysics every frame until the next input arrives. Tilt state is worked out from the
 * same input.
 */
using UnityEngine;

public class VehicleControl : MonoBehaviour {
	public VehiclePhysics vehiclePhysicsHandler;

    private enum EngineInput { NeutralEngineInput, GasEngineInput, BrakeEngineInput };
    private enum TiltInput { NeutralTiltInput, ClockwiseTiltInput, CounterClockwiseTiltInput };

    /// <summary>
    /// Starts as NeutralEngineInput, the enum's first and default value, so the vehicle idles until
    /// input arrives.
    /// </summary>
    private EngineInput currentEngineInput;
    private TiltInput currentTiltInput;

	void Start () 
	{
		if(!vehiclePhysicsHandler) 
            Debug.LogError("No physics handler set on " + this + ", please set that first");
	}

	public void UpdateUserInput( InputState aState )
	{
        UpdateDriveControls(aState);
	    UpdateTiltcontroles(aState);            
	}

    void UpdateDriveControls(InputState aState)
    {
	    //handle brake button
        if (aState.brakeDown)
        {
            // Brake takes priority, so holding both buttons brakes.
            currentEngineInput = EngineInput.BrakeEngineInput;
            return;
        }

        if (!aState.gasDown && !aState.brakeDown)
        {
            currentEngineInput = EngineInput.NeutralEngineInput;
            return;
        }

        //handle gass button
        if (aState.gasDown)
        {
            currentEngineInput = EngineInput.GasEngineInput;
        }
    }
    
    /// <summary>
    /// Exactly one held side sets a tilt, with left as counterclockwise; both or neither reset tilt
    /// to neutral.
    /// </summary>
    void UpdateTiltcontroles(InputState aState)
    {
	    //handle tilting buttons
        if (aState.tiltLeftdown != aState.tiltRightdown)
        {
            //tilt
            if (aState.tiltLeftdown)
            {
                currentTiltInput = TiltInput.CounterClockwiseTiltInput;
            }
            else
            {
                currentTiltInput = TiltInput.ClockwiseTiltInput;
            }
        }
        else
        {
            currentTiltInput = TiltInput.NeutralTiltInput;
        }
    }

    /// <summary>
    /// Gas and brake map to Gas(1) and Gas(-1), and neutral calls Neutral.
    /// </summary>
    void Update()
    {
        switch (currentEngineInput)
        {

            case EngineInput.NeutralEngineInput:
                vehiclePhysicsHandler.Neutral();
                break;
            case EngineInput.GasEngineInput:
                vehiclePhysicsHandler.Gas(1);
                break;
            case EngineInput.BrakeEngineInput:
                vehiclePhysicsHandler.Gas(-1);
                break;
        }
    }
}

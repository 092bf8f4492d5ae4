/*
 * Drives a two-wheeled vehicle through WheelJoint2D motors and tracks its driving state.
 * SetupPhysics must run first: it finds the body, its two wheels and joints, and the engine sound
 * controller, then engages the brake. Gas, Brake, Neutral and Tilt set flags, motor torque and
 * motor speed. Update picks a gear from the front wheel body's angular velocity and feeds the gear
 * ratio and motor load to the sound. FixedUpdate tracks air time, air drag, the exhaust or bubble
 * effect, and how long the body stays over-tilted. ConvertToGhost removes physics, control and
 * listener components and re-sorts the sprites.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalrivik.Belberen.Garage;

public class VehiclePhysics : MonoBehaviour {
    /// <summary>
    /// Range for the body angle after wrapping to -180..180 degrees; outside it, UpdateRotation
    /// counts time as over-tilted.
    /// </summary>
    public float minTiltTreshold = -40f;
    public float maxTiltTreshold = 40f;

    public Vehicle currentVehicle;
	
    public ParticleSystem exhaustEmitter;
    public ParticleSystem bubbleEmitter;
    
    /// <summary>
    /// Indexed by _currentGear. gearSpeeds gives both the motor speed and the wheel angular speed
    /// that counts as a full gear ratio, and gearTorques gives the maximum motor torque. AutoGear
    /// caps the gear at gearTorques.Length - 1, so gearSpeeds needs at least as many entries.
    /// SetBrake reads gearTorques[1].
    /// </summary>
    public float[] gearSpeeds;
    public float[] gearTorques;
    public float shiftTorque;
    
    /// <summary>
    /// dragBase is the body's drag while any wheel is grounded and also the lower clamp of the
    /// alignment factor in UpdateAirDrag; dragCoefficient scales airborne drag.
    /// </summary>
    public float dragBase;
    public float dragCoefficient;
    
    public float tiltForce;

    /// <summary>
    /// Seconds the body has stayed beyond the tilt thresholds; reaching 1 makes
    /// IsPlayerStuckTilting true.
    /// </summary>
    private float tiltThresholdDuration = 0f;
    /// <summary>
    /// Update time accumulated since this component began updating; SetupPhysics does not reset it,
    /// and NeedsRespawning ignores the first 3 seconds.
    /// </summary>
    private float _lifetime = 0f;
    /// <summary>
    /// Tilt raises _currentTiltRate by 10 per call from 0 while it is below this, so it reaches
    /// exactly 100 degrees per second.
    /// </summary>
    private float _tiltMaxRate = 100f;
    private float _currentTiltRate = 0f;
    /// <summary>
    /// isSlipping treats a speed-to-wheel-spin ratio below this as wheelspin.
    /// </summary>
    private float wheelSlipLimit = 0.015f;

    /// <summary>
    /// Set by the first grounded Brake after Gas or Neutral, so wheel spin is zeroed only once per
    /// braking spell.
    /// </summary>
    private bool _instantBrake;
    private WheelJoint2D rearWheelJoint;
    private WheelJoint2D frontWheelJoint;
    private WheelPhysics rearWheelPhysics;
    private WheelPhysics frontWheelPhysics;

    private Rigidbody2D vehicleBody;
    private VehicleCollider vehicleCollider;
    private float _statePersistTimer;

    private EngineSoundController engineSoundController;

    /// <summary>
    /// Set by PhysicsZone while the body is inside its trigger; switches the exhaust effect to
    /// bubbles.
    /// </summary>
    public bool isSubmerged { get; set; }

	public bool _isBraking { get; private set; }
	public bool _isReversing { get; private set; }
	public bool _isAccelerating { get; private set; }
	public bool _isMidAir { get; private set; }
	public float _airTime { get; private set; }
	public bool _isBumping { get; private set; }
	public bool _isIdle { get; private set; }
	public bool _isStopped { get; private set; }
	public bool _isShifting { get; private set; }
	public int _currentGear { get; private set; }
	public float _currentGearRatio { get; private set; }
	public float _currentRPM { get; private set; }

    /// <summary>
    /// Must run before Update and FixedUpdate, which use the references filled here. It resets the
    /// gear and state flags and takes the first child as the body, with Wheel0 as rear and Wheel1
    /// as front. The body's first two WheelJoint2D components are taken as rear then front. It ends
    /// with Brake so the car starts held still.
    /// </summary>
    public void SetupPhysics(GameObject aVehicle) {
        _currentTiltRate = 0f;
        _currentGear = 0;
		_isIdle = true;
		_isStopped = true;
		_isBraking = false;
		_isMidAir = false;
		_airTime = 0f;
		_isBumping = false;
		_isAccelerating = false;

        GameObject mainBody = aVehicle.transform.GetChild(0).gameObject;
        vehicleBody = mainBody.GetComponent<Rigidbody2D>();
        vehicleCollider = vehicleBody.GetComponent<VehicleCollider>();

        rearWheelPhysics  = vehicleBody.transform.FindChild("Wheel0").GetComponent<WheelPhysics>();
        frontWheelPhysics = vehicleBody.transform.FindChild("Wheel1").GetComponent<WheelPhysics>();
        rearWheelPhysics.isFrontTyre  = false;
        frontWheelPhysics.isFrontTyre = true;

        WheelJoint2D[] wheels = mainBody.GetComponents<WheelJoint2D>();
        rearWheelJoint = wheels[0];
        frontWheelJoint = wheels[1];

        engineSoundController = mainBody.GetComponentInChildren<EngineSoundController>();

		Brake(true);
    }

    void Update() {
        _lifetime += Time.deltaTime;
        AutoGear();
        UpdateEngineSound();
    }

    void UpdateEngineSound() {
        engineSoundController.setRPM(_currentGearRatio);
        // Load is the joint's current motor torque as a fraction of its torque limit, sampled at
        // the fixed timestep.
        engineSoundController.setLoad(rearWheelJoint.GetMotorTorque(Time.fixedDeltaTime) / rearWheelJoint.motor.maxMotorTorque);
    }

    /// <summary>
    /// The gear ratio is the absolute front wheel angular velocity over the current gear's speed,
    /// clamped to 0..1. For example, with gearSpeeds[0] = 500 and the wheel at -495, the ratio is
    /// 0.99 and, without slip, the gear rises to 1. While idle the ratio is 0, which is under 0.4,
    /// so a gear left by Neutral steps down one per frame. While idle, _currentRPM keeps its last
    /// value.
    /// </summary>
    void AutoGear() {
        if (_isIdle) {
            _currentGearRatio = 0f;
        } else {
            _currentRPM = frontWheelJoint.connectedBody.gameObject.GetComponent<Rigidbody2D>().angularVelocity;
            _currentGearRatio = Mathf.Clamp01((Mathf.Abs(_currentRPM) / gearSpeeds[_currentGear]));
        }

        // Reversing or braking forces first gear; otherwise at most one up or down shift happens
        // per frame, and each shift raises _isShifting.
        if (_isReversing || _isBraking) {
            _currentGear = 0;
        } else if (_currentGearRatio >= 0.99f && !isSlipping()) {
            if (_currentGear < gearTorques.Length - 1) {
                _currentGear++;
                _isShifting = true;
            }
        } else if (_currentGearRatio < 0.4 && _currentGear > 0) {
            _currentGear--;
            _isShifting = true;
        }
    }

    void StartExhaustEmission() {
        if(!exhaustEmitter.isPlaying) {
            exhaustEmitter.Play();
        }
    }

    void StopExhaustEmission() {
        if(exhaustEmitter.isPlaying) {
            exhaustEmitter.Stop();
        }
    }
    
    void StartBubbleEmission() {
        if(!bubbleEmitter.isPlaying) {
            bubbleEmitter.Play();
        }
    }

    void StopBubbleEmission() {
        if(bubbleEmitter.isPlaying) {
            bubbleEmitter.Stop();
        }
    }

    /// <summary>
    /// The car counts as airborne only when neither wheel reports ground. Air time keeps growing
    /// only while it is at most 0.1 seconds, and until then _isMidAir stays false. This lets short
    /// hops skip air drag and air tilting. Touching ground resets the air time and restores base
    /// drag.
    /// </summary>
    void FixedUpdate () {
        bool wheelsAreInAir = !rearWheelPhysics.IsOnGround() && !frontWheelPhysics.IsOnGround();
        
        if(wheelsAreInAir) {
            if(_airTime <= 0.1) {
                _airTime += Time.deltaTime;
                _isMidAir = false;
            } else {
                _isMidAir = true;
                UpdateAirDrag();
            }
        } else {
            _airTime = 0;
            _isMidAir = false;
            vehicleBody.drag = dragBase;
        }

        UpdateExhaustEmitters();
        UpdateRotation();
    }

    void UpdateRotation() {
        // DeltaAngle wraps the body's accumulated rotation into -180..180, so after a full flip
        // 370 degrees reads as 10 and is not over-tilted.
        float wrappedRotation = Mathf.DeltaAngle(0f, vehicleBody.rotation);
        if(wrappedRotation < minTiltTreshold || wrappedRotation > maxTiltTreshold) {
            tiltThresholdDuration += Time.deltaTime;
        } else {
            tiltThresholdDuration = 0;
        }
    }

    public void ResetRotationDuration() {
        tiltThresholdDuration = 0;
    }

    public bool IsPlayerStuckTilting() 
    {
        return tiltThresholdDuration >= 1;
    }

    void UpdateAirDrag() 
    {
        // Drag grows with the square of speed times how closely the velocity lines up with the
        // body's up axis, with that factor floored at dragBase. For example, speed 10
        // perpendicular to up, dragBase 0.1 and dragCoefficient 0.01 give 100 × 0.1 × 0.01 = 0.1.
        // A zero velocity gives a dot of 0 and so also uses dragBase.
        float velocityRotationAlignment = Mathf.Clamp(Mathf.Abs(Vector2.Dot(vehicleBody.velocity.normalized, vehicleBody.transform.up)), dragBase, 1f);
        
        vehicleBody.drag = vehicleBody.velocity.sqrMagnitude * velocityRotationAlignment * dragCoefficient;
    }

    private void UpdateExhaustEmitters() {
        // When submerged only bubbles play; otherwise bubbles stop and exhaust plays only while
        // the signed speed is within ±2.
        if (isSubmerged) {
            StopExhaustEmission();
            StartBubbleEmission();
        } else {
            StopBubbleEmission();
            
            float currentVehicleSpeed = VehicleSpeed();

            if(currentVehicleSpeed > 2 || currentVehicleSpeed < -2) {
                StopExhaustEmission();
            } else {
                StartExhaustEmission();
            }
        }
    }

    public bool GetReachedEnd() {
        // Returns false when SetupPhysics found no VehicleCollider on the body.
        if(vehicleCollider) {
            return vehicleCollider.GetReachedEnd();
        }
        
        return false;
    }

    public Vector3 GetLastCheckpointPosition() {
        return vehicleCollider.GetLastCheckpointPosition();
    }

    public Rigidbody2D GetVehicleBody() {
        return vehicleBody;
    }

    public List<GameObject> GetWheels() {
        // Lists the wheel bodies attached by the two joints, front first.
        List<GameObject> wheels = new List<GameObject>();
        wheels.Add(frontWheelJoint.connectedBody.gameObject);
        wheels.Add(rearWheelJoint.connectedBody.gameObject);
        return wheels;
    }

    private bool isSlipping() {
        // Only while accelerating, compares body speed with the front wheel's angular velocity. A
        // ratio magnitude under 0.015 counts as slip: speed 3 against 400 gives 0.0075, so
        // AutoGear holds the gear. With _currentRPM at 0 the division gives infinity or NaN, and
        // neither is below the limit.
        if(_isAccelerating && !_isBraking) {
	        float wheelPerfMultiplier = VehicleSpeed() / _currentRPM;
            if (wheelPerfMultiplier < 0) {
                wheelPerfMultiplier = wheelPerfMultiplier * -1;
            }
            if(wheelPerfMultiplier < wheelSlipLimit) {
                return true;
            }
        }
        return false;
    }

    public void Tilt(float direction) {
        // direction is truncated to int, so only -1, 0 and 1 act, and 0 resets the ramp. For ±1
        // the body turns by the current rate times the frame time, but only while its angular
        // velocity in that direction is under 50. The rate then climbs by 10. The first call after
        // a reset turns nothing because the rate is still 0.
        switch((int)direction) {
            case 0:
                _currentTiltRate = 0f;
                break;
            case -1:
                if (vehicleBody.angularVelocity > -50) {
                    vehicleBody.MoveRotation(vehicleBody.rotation - _currentTiltRate * Time.deltaTime);

                    if(_currentTiltRate < _tiltMaxRate) {
                        _currentTiltRate += 10;
                    }
                }
                break;
            case 1:
                if (vehicleBody.angularVelocity < 50) {
                    vehicleBody.MoveRotation(vehicleBody.rotation + _currentTiltRate * Time.deltaTime);

                    if(_currentTiltRate < _tiltMaxRate) {
                        _currentTiltRate += 10;
                    }                
                }
                break;
        }

    }
    
    public void Gas(float direction) {
	    _isAccelerating = true;
	    _isBraking = false;
	    _isIdle = false;
        
	    // Negative input means reversing; zero and positive mean forward.
	    if(direction < 0) {
		    _isReversing = true;
	    } else {
		    _isReversing = false;
	    }

	    float currentSpeed = VehicleSpeed();
	    
        // Input opposite to the motion brakes instead of driving: forward speed over 1 with
        // reverse input brakes, and so does speed under -1 with forward input while moving toward
        // negative x.
        if(currentSpeed > 1f && direction < 0) {
            Brake(true);
            return;
        } else if(currentSpeed < -1f && direction > 0 && vehicleBody.velocity.x < 0) {
            Brake(true);
            return;
        }

        // Clearing this lets the next grounded Brake zero the wheel spin again.
        _instantBrake = false;

        SetMotorSpeed(frontWheelJoint, direction);
        SetMotorSpeed(rearWheelJoint, direction);

        if(_isMidAir) {
            Tilt(1);
        } else {
            _currentTiltRate = 0f;
        }
    }
    
    void SetMotorSpeed(WheelJoint2D wheelJoint, float direction) {
        if (wheelJoint) {
            JointMotor2D motor = wheelJoint.motor;

            // Clears the flag AutoGear set, so _isShifting marks only shifts since the last motor
            // update.
            if(_isShifting) {
                _isShifting = false;
            }
            motor.maxMotorTorque = gearTorques[_currentGear];
            // Positive input gives a negative joint motor speed at the current gear's magnitude.
            motor.motorSpeed = -direction * gearSpeeds[_currentGear];

            wheelJoint.motor = motor;

            // The motor stays on while _currentRPM is at or above the negated top gear speed; with
            // a top speed of 1500 it turns off once the front wheel spins below -1500.
            if ((_currentRPM >= -gearSpeeds[gearSpeeds.Length - 1])) {
                wheelJoint.useMotor = true;
            } else {
                wheelJoint.useMotor = false;
            }
        }
    }

	public void Brake(bool isHandBrake) {
        // When airborne, braking only tilts the body the other way. On the ground it resets to
        // first gear, zeroes both wheels' spin once per braking spell, and holds them with zero
        // motor speed at gearTorques[1].
        if(_isMidAir) {
            Tilt(-1);
        } else {
            _currentTiltRate = 0f;
            _isBraking = true;
            _isAccelerating = false;
		    _isIdle = false;
            _currentGear = 0;

            if(!_instantBrake) {
                _instantBrake = true;
                frontWheelJoint.connectedBody.angularVelocity = 0.0f;
                rearWheelJoint.connectedBody.angularVelocity = 0.0f;
            }

            SetBrake(frontWheelJoint);
            SetBrake(rearWheelJoint);
        }
    }
    
    void SetBrake(WheelJoint2D wheelJoint) {
        JointMotor2D motor = wheelJoint.motor;

        motor.maxMotorTorque = gearTorques[1];
        motor.motorSpeed = 0f;

        wheelJoint.motor = motor;
        wheelJoint.useMotor = true;
    }
    
    public void Neutral() {
        // Frees both motors and marks the car idle; AutoGear then brings the gear of 3 back down,
        // since an idle ratio of 0 is under 0.4.
        _instantBrake = false;
	    _isBraking = false;
	    _isAccelerating = false;
	    _isIdle = true;
	    _currentGear = 3;

        frontWheelJoint.useMotor = false;
        rearWheelJoint.useMotor = false;
        
        if(_isMidAir) {
            Tilt(0);
        } else {
            _currentTiltRate = 0f;
        }
    }

	/// <summary>
	/// force returns true at once, and otherwise nothing respawns in the first 3 seconds of
	/// lifetime. After that, while speed stays within ±1 and the body's up vector has y at most
	/// 0.9, frame time builds a timer. A y of 0.9 is a tilt of about 26 degrees. Once the timer
	/// reaches 1 second it resets and the method returns true. Faster motion clears the timer, but
	/// a slow upright car leaves it untouched.
	/// </summary>
	public bool NeedsRespawning(bool force = false) {
        if(force) {
            return true;
        }		
		
		if(_lifetime < 3) {
			return false;
		}
		
         if (VehicleSpeed() < 1f && VehicleSpeed() > -1f) {
            if(vehicleBody.transform.up.y >= -1 && vehicleBody.transform.up.y <= 0.9) {
                _statePersistTimer +=  Time.deltaTime;
                if (_statePersistTimer >= 1f) {
                    _statePersistTimer = 0;
                    return true;
                }
            }
        } else {
            _statePersistTimer = 0;
        }
 
        return false;
    }
	
	/// <summary>
	/// Turns this car into a non-physical copy. It removes the audio listener, control and
	/// emitters, every joint, wheel script, collider and rigidbody in the hierarchy, and then this
	/// component. Optionally it moves sprites and canvases to newSortingLayer, with sprite orders
	/// shifted by sortingOffset.
	/// </summary>
	public void ConvertToGhost(bool moveToSortingLayer = true, int sortingOffset = 0, string newSortingLayer = "RivalCar") {
 		GameObject player = gameObject;
 		AudioListener listener = player.GetComponentInChildren<AudioListener>();
 		Destroy(listener);
 		
 		Destroy(gameObject.GetComponent<VehicleControl>());
 		Destroy(exhaustEmitter.gameObject);
 		Destroy(bubbleEmitter.gameObject);
		
		DistanceJoint2D[] distanceJoints = player.GetComponentsInChildren<DistanceJoint2D>();
		for(int i = 0; i < distanceJoints.Length; i++) {
			Destroy(distanceJoints[i]);
		}
		
		SliderJoint2D[] sliderJoints = player.GetComponentsInChildren<SliderJoint2D>();
		for(int i = 0; i < sliderJoints.Length; i++) {
			Destroy(sliderJoints[i]);
		}
		
        WheelPhysics[] wheelPhysics = player.GetComponentsInChildren<WheelPhysics>();
		for(int i = 0; i < wheelPhysics.Length; i++) {
			Destroy(wheelPhysics[i]);
		}
		
		WheelJoint2D[] wheelJoint2D = player.GetComponentsInChildren<WheelJoint2D>();
		for(int i = 0; i < wheelJoint2D.Length; i++) {
			Destroy(wheelJoint2D[i]);
		}
		
		HingeJoint2D[] hingeJoint2DsJoints = player.GetComponentsInChildren<HingeJoint2D>();
		for(int i = 0; i < hingeJoint2DsJoints.Length; i++) {
			Destroy(hingeJoint2DsJoints[i]);
		}
		
		SpringJoint2D[] springJoint2Ds = player.GetComponentsInChildren<SpringJoint2D>();
		for(int i = 0; i < springJoint2Ds.Length; i++) {
			Destroy(springJoint2Ds[i]);
		}
		
		Destroy(vehicleCollider);
		
		CircleCollider2D[] circleColliders2D = player.GetComponentsInChildren<CircleCollider2D>();
		for(int i = 0; i < circleColliders2D.Length; i++) {
			Destroy(circleColliders2D[i]);
		}

        // This loop takes every remaining Collider2D type, including circle colliders already
        // queued above.
        Collider2D[] boxCollider2Ds = player.GetComponentsInChildren<Collider2D>();
		for(int i = 0; i < boxCollider2Ds.Length; i++) {
			Destroy(boxCollider2Ds[i]);
		}
		
		Rigidbody2D[] rigidbodies = player.GetComponentsInChildren<Rigidbody2D>();
		for(int i = 0; i < rigidbodies.Length; i++) {
			Destroy(rigidbodies[i]);
		}
 		
 		if(moveToSortingLayer) {
            foreach(SpriteRenderer child in gameObject.GetComponentsInChildren<SpriteRenderer>()) {
                child.sortingLayerName = newSortingLayer;
                child.sortingOrder = child.sortingOrder + sortingOffset;
            }

			foreach(FlagPole child in player.GetComponentsInChildren<FlagPole>()) {
                child.ConvertToghost();
            }
			
			foreach(Canvas child in gameObject.GetComponentsInChildren<Canvas>()) {
	 			child.sortingLayerName = newSortingLayer;
	 		}
		}
 
		Destroy(this);
	}

	public float VehicleSpeed() {
        // Signed speed is the full velocity magnitude, negated whenever horizontal velocity is
        // under 1; velocity (0.5, 4) returns about -4.03, while (1, 0) returns 1.
        if(vehicleBody.velocity.x < 1) {
            return -vehicleBody.velocity.magnitude;
        } else {
            return vehicleBody.velocity.magnitude;
        }
    }

	/// <summary>
	/// Returns the 0..1 gear ratio from AutoGear, not a raw wheel speed.
	/// </summary>
	public float VehicleRPM() {
        return _currentGearRatio;
    }
}

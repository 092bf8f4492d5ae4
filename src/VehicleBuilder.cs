/*
 * Assembles a playable 2D vehicle GameObject at runtime from the shared base vehicle config plus a
 * player's vehicle, outfit and stats. BuildVehicleAtPosition creates a root object, then runs the
 * setup steps in a fixed order. Components come first and are cached in fields; then the CarBody
 * child, audio, gearbox, wheels, body physics, attachment points, emitters and styling, with
 * tuning last. Later steps find objects by the names and child indices created by earlier ones
 * ("CarBody", "Wheel0", "Wheel1", child 0), so reordering steps or renaming objects breaks those
 * lookups. Positions from vehicle data are divided by multiplier to become local units.
 */
using System;
using UnityEngine;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Player;

public class VehicleBuilder : ScriptableObject
{
	/// <summary>
	/// Reassigned from the shared game data on every build.
	/// </summary>
	private BaseVehicleConfig baseVehicle;
	private BaseVehicleBodyConfig baseVehicleBody;

	/// <summary>
	/// These three are set by CreateVehicleComponentsForVehicle and read by later steps. They hold
	/// only the most recent build's components, so a builder instance should finish one build
	/// before starting another.
	/// </summary>
	private VehiclePhysics physics;
	private VehicleRecordNode recordNode;
	private VehicleControl control;

	/// <summary>
	/// Tuning factors used by the GetModified methods, scaled by the tuning modifiers; a negative
	/// factor makes a positive modifier reduce the value.
	/// </summary>
	private float topSpeedFactor = 0.015f;
	private float torqueFactor = -0.01f;
	private float suspensionDampingFactor = 0.01f;
	private float suspensionSpringRateFactor = 0.02f;
	private float suspensionHeightFactor = 0.03f;
	private float suspensionTopSpeedFactor = 0.00065f;

	/// <summary>
	/// Converts vehicle-data coordinates to local units, e.g. an emitter X of 500 becomes 0.5.
	/// </summary>
	public static float multiplier = 1000;

	/// <summary>
	/// Convenience overload that unpacks the player's vehicle, outfit and stats.
	/// </summary>
	public GameObject BuildVehicleAtPosition (Player aPlayer, Vector2 aPosition)
	{
		return BuildVehicleAtPosition (aPlayer.Vehicle, aPlayer.Outfit, aPlayer.Stats, aPosition);
	}

	public GameObject BuildVehicleAtPosition (Jalrivik.Belberen.Garage.Vehicle aVehicle, Outfit anOutfit ,PlayerStats playerStats, Vector2 aPosition)
	{
		// Spawns the vehicle 1.75 units above the requested point.
		aPosition.y += 1.75f;
		baseVehicle = GameData.SharedData ().baseVehicleConfig;
		
		GameObject vehicleGO = new GameObject ("Vehicle");
		vehicleGO.tag = "CarBody";
		vehicleGO.transform.position = aPosition;
		vehicleGO.transform.rotation = Quaternion.identity;
		
		// Must run first: the body-parts step writes into recordNode, and later steps use the
		// cached physics field.
		CreateVehicleComponentsForVehicle (vehicleGO);
		
		// CarBody becomes the root's first child, which the audio listener, seating point and
		// attachment steps reach through GetChild(0).
		CreateVehicleBodyPartsWithSetup (vehicleGO, aVehicle, baseVehicle);
		
		CreateAudioSourceWithSetup (vehicleGO, aVehicle);
		// Creates the gear arrays that SetupVehicleTuning later scales in place.
		CreateGearBoxParametersWithConfig (baseVehicle.Gears, physics);
		CreateVehicleAirControlParametersWithSetup (baseVehicle, physics);
		
		
		// Index 0 is the rear wheel and index 1 the front; the resulting names "Wheel0" and
		// "Wheel1" are looked up by styling and tuning.
		CreateWheelWithSetup (vehicleGO, baseVehicle.RearWheel, 0);
		CreateWheelWithSetup (vehicleGO, baseVehicle.FrontWheel, 1);
		// Runs after the wheels because adding a WheelJoint2D to CarBody already attached a
		// required Rigidbody2D, which this step reuses and configures.
		CreateVehiclePhysicsWithSetup (vehicleGO, baseVehicle);
		// The flag and seating points must exist before styling, which looks up "flag_pole_base".
		CreateVehicleAttachmentPointsWithSetup (vehicleGO, aVehicle);
		CreateVehicleSeatingPointWithSetup (vehicleGO, aVehicle);


		CreateEmittersForVehicle (vehicleGO, aVehicle);

		CreateAudioListenerForVehicle (vehicleGO);
		SetupVehicleStyling (playerStats, vehicleGO, aVehicle, anOutfit);
		// Tuning runs last because it modifies joints, wheel renderers and gear arrays created by
		// the earlier steps.
		SetupVehicleTuning (vehicleGO, aVehicle);
		
		return vehicleGO;
	}

	void CreateAudioListenerForVehicle (GameObject vehicle)
	{
		// Relies on CarBody being child 0 of the root.
		GameObject carBodyGO = vehicle.transform.GetChild (0).gameObject;
		carBodyGO.AddComponent<AudioListener> ();
	}

	/// <summary>
	/// Places an exhaust emitter and a bubble emitter at the same scaled EmitterPosition under
	/// CarBody and hands their particle systems to VehiclePhysics.
	/// </summary>
	void CreateEmittersForVehicle (GameObject vehicleGO, Jalrivik.Belberen.Garage.Vehicle aVehicle)
	{
		VehiclePhysics physics = vehicleGO.GetComponent<VehiclePhysics> ();
		GameObject carBodyGO = vehicleGO.transform.FindChild ("CarBody").gameObject;
		
		GameObject exhaustEmitter = (GameObject)Instantiate (Resources.Load ("Vehicles/VehicleAssets/ParticleEmitters/ExhaustEmitter"));
		exhaustEmitter.transform.parent = carBodyGO.transform;
		exhaustEmitter.transform.position = new Vector2 (aVehicle.EmitterPosition.X / multiplier, aVehicle.EmitterPosition.Y / multiplier);
		// Copying the world position into localPosition leaves the scaled data point as the offset
		// from CarBody.
		exhaustEmitter.transform.localPosition = exhaustEmitter.transform.position;
		
		GameObject bubbleEmitter = (GameObject)Instantiate (Resources.Load ("Vehicles/VehicleAssets/ParticleEmitters/BubbleEmitter"));
		bubbleEmitter.transform.parent = carBodyGO.transform;
		bubbleEmitter.transform.position = new Vector2 (aVehicle.EmitterPosition.X / multiplier, aVehicle.EmitterPosition.Y / multiplier);
		bubbleEmitter.transform.localPosition = bubbleEmitter.transform.position;
		
		physics.exhaustEmitter = exhaustEmitter.GetComponent<ParticleSystem> ();					
		physics.bubbleEmitter = bubbleEmitter.GetComponent<ParticleSystem> ();
	}
	
	/// <summary>
	/// Adds the driving components to the root and links VehicleControl to the same VehiclePhysics
	/// instance.
	/// </summary>
	void CreateVehicleComponentsForVehicle (GameObject aVehicle)
	{
		physics = aVehicle.AddComponent<VehiclePhysics> ();
		recordNode = aVehicle.AddComponent<VehicleRecordNode> ();
		
		control = aVehicle.AddComponent<VehicleControl> ();
		
		control.vehiclePhysicsHandler = physics;
		
	}

	/// <summary>
	/// Copies per-gear speed and torque into parallel arrays indexed by gear; both arrays share the
	/// list's length, so an empty list yields two empty arrays.
	/// </summary>
	void CreateGearBoxParametersWithConfig (System.Collections.Generic.List<BaseDrivetrainConfig> aConfig, VehiclePhysics aPhysics)
	{
		float[] gearSpeeds = new float[aConfig.Count];
		float[] torques = new float[aConfig.Count];
		
		for (int i = 0; i < aConfig.Count; i++) {
			gearSpeeds [i] = (float)aConfig [i].Speed;
			torques [i] = (float)aConfig [i].Torque;
		}
		
		aPhysics.gearSpeeds = gearSpeeds;
		aPhysics.gearTorques = torques;
	}
	
	void CreateVehicleAirControlParametersWithSetup (BaseVehicleConfig aSetup, VehiclePhysics aPhysics)
	{
		aPhysics.tiltForce = (float)aSetup.TiltForce;
		aPhysics.dragBase = (float)aSetup.Body.DragBase;
		aPhysics.dragCoefficient = (float)aSetup.Body.DragCoefficient;
	}

	/// <summary>
	/// Creates empty marker objects under CarBody for where the hero sits and holds on, positioned
	/// from scaled vehicle data.
	/// </summary>
	void CreateVehicleSeatingPointWithSetup (GameObject vehicle, Vehicle aVehicle)
	{
		GameObject carBody = vehicle.transform.GetChild (0).gameObject;

		GameObject seatingPoint = new GameObject ("hero_seating_point");
		seatingPoint.transform.SetParent (carBody.transform);
		seatingPoint.transform.localPosition = new Vector2 (aVehicle.HeroPosition.X / multiplier, aVehicle.HeroPosition.Y / multiplier) ;

		GameObject heroHandPoint = new GameObject ("hero_holding_point");
		heroHandPoint.transform.SetParent (carBody.transform);
		heroHandPoint.transform.localPosition = new Vector2 (aVehicle.HeroHandPosition.X / multiplier, aVehicle.HeroHandPosition.Y / multiplier) ;
	}
	
	void CreateVehicleAttachmentPointsWithSetup (GameObject vehicleGO, Vehicle aVehicle)
	{
		GameObject vehicle = vehicleGO.transform.GetChild (0).gameObject;
		GameObject flagBase = new GameObject ("flag_pole_base");
		flagBase.transform.SetParent (vehicle.transform);
		flagBase.transform.localPosition = new Vector2 (aVehicle.FlagPosition.X / multiplier, aVehicle.FlagPosition.Y / multiplier);
	}
	
	/// <summary>
	/// Builds the layered sprite stack of CarBody; draw order within the "PlayerCar" sorting layer
	/// comes from CarLayerOrder.
	/// </summary>
	void CreateVehicleBodyPartsWithSetup (GameObject vehicleGO, Vehicle aVehicle, BaseVehicleConfig aSetup)
	{	
		GameObject vehicleBody = new GameObject ("CarBody");
		vehicleBody.layer = LayerMask.NameToLayer ("Car");
		
		vehicleBody.tag = "CarBody";

		vehicleBody.transform.SetParent (vehicleGO.transform);
		vehicleBody.transform.localPosition = Vector2.zero;
		
		//setup recorder settings
		recordNode.body = vehicleBody;
		
		//add car's sprite rendering info
		SpriteRenderer vehicleBodyRenderer = vehicleBody.AddComponent<SpriteRenderer> ();
	
		vehicleBodyRenderer.sprite = Resources.Load<Sprite>(aVehicle.BodySprite.Path);
		vehicleBodyRenderer.sortingLayerName = "PlayerCar";
		vehicleBodyRenderer.sortingOrder = (int) CarLayerOrder.Frame;
		// The theme skin child is created only when the theme has a non-empty sprite path;
		// SetupVehicleStyling checks the same condition before looking up "CarTheme", and the two
		// must stay in step or that lookup fails.
		if (aVehicle.Customization.Theme != null && aVehicle.Customization.Theme.Sprite != null &&
			aVehicle.Customization.Theme.Sprite.Path != null && aVehicle.Customization.Theme.Sprite.Path.Length > 0){
			GameObject themeSkin = new GameObject("CarTheme");
			themeSkin.layer = LayerMask.NameToLayer ("Car");
			themeSkin.transform.SetParent (vehicleBody.transform);
			themeSkin.transform.localPosition = Vector2.zero;
			SpriteRenderer skinRenderer = themeSkin.AddComponent<SpriteRenderer> ();
			skinRenderer.sprite = Resources.Load<Sprite>(aVehicle.BodySprite.Path);
			skinRenderer.material = Resources.Load<Material>("Materials/MaskedMaterial");
			skinRenderer.sortingLayerName = "PlayerCar";
			skinRenderer.sortingOrder = (int)CarLayerOrder.ThemeSkin;
		}
		GameObject vehicleBodyTrim = new GameObject ("CarBodyTrim");
		vehicleBodyTrim.transform.SetParent (vehicleBody.transform);
		vehicleBodyTrim.transform.localPosition = Vector2.zero;
		
		SpriteRenderer vehicleTrimRenderer = vehicleBodyTrim.AddComponent<SpriteRenderer> ();
		vehicleTrimRenderer.sprite = Resources.Load<Sprite>(aVehicle.BodyTrimSprite.Path);
		vehicleTrimRenderer.sortingLayerName = "PlayerCar";
		vehicleTrimRenderer.sortingOrder = (int)CarLayerOrder.FrameAccent;
		
		GameObject vehicleChassis = new GameObject ("Chassis");
		
		vehicleChassis.transform.SetParent (vehicleBody.transform);
		// The chassis sits 0.25 units below the body origin.
		vehicleChassis.transform.localPosition = new Vector2 (0, -0.25f);
		SpriteRenderer vehicleChassisRenderer = vehicleChassis.AddComponent<SpriteRenderer> ();
		vehicleChassisRenderer.sprite = Resources.Load<Sprite>(aSetup.Body.ChassisSpritePath);
		vehicleChassisRenderer.sortingLayerName = "PlayerCar";
		vehicleChassisRenderer.sortingOrder = (int)CarLayerOrder.Chassis;
	}

	/// <summary>
	/// Adds the strut sprite to a wheel, rotated about z by SuspensionAngle minus 180, e.g. an
	/// angle of 90 gives -90.
	/// </summary>
	void AddStrutToWheel (GameObject aWheel, BaseWheelConfig wheelSetup)
	{
		GameObject strut = new GameObject ("Strut");
		
		strut.transform.SetParent (aWheel.transform);
		strut.transform.localPosition = Vector2.zero;
		strut.transform.localRotation = Quaternion.Euler (0, 0, (float)wheelSetup.SuspensionAngle - 180.0f);
		
		StrutRotation rotation = strut.AddComponent<StrutRotation> ();
		
		// The wheel's parent is CarBody, so StrutRotation receives the body transform.
		rotation.vehicleTransform = aWheel.transform.parent;
		
		SpriteRenderer strutRender = strut.AddComponent<SpriteRenderer> ();
		strutRender.sprite = Resources.Load<Sprite>( wheelSetup.StrutSpritePath);
		
		strutRender.sortingLayerName = "PlayerCar";
		strutRender.sortingOrder = (int)CarLayerOrder.Strut;
	}

	/// <summary>
	/// Called before AddStrutToWheel, so the rim is child 0 of the wheel, which SetupVehicleStyling
	/// relies on.
	/// </summary>
	void AddRimToWheel (GameObject aWheel, BaseWheelConfig wheelSetup)
	{
		GameObject rim = new GameObject ("Rim");
		
		rim.transform.SetParent (aWheel.transform);
		rim.transform.localPosition = Vector2.zero;
		
		SpriteRenderer rimRender = rim.AddComponent<SpriteRenderer> ();
		rimRender.sprite = Resources.Load<Sprite> (wheelSetup.RimSpritePath);
		
		rimRender.sortingLayerName = "PlayerCar";
		rimRender.sortingOrder = (int) CarLayerOrder.Rim;
	}

	/// <summary>
	/// Creates a wheel under CarBody with its own rigidbody and collider. It joins the wheel to the
	/// body twice: a WheelJoint2D on the body provides the suspension, and a DistanceJoint2D on the
	/// wheel keeps it within 1.4 units of its rest point.
	/// </summary>
	void CreateWheelWithSetup (GameObject aVehicle, BaseWheelConfig wheelSetup, int wheelIndex)
	{
		GameObject vehicle = aVehicle.transform.FindChild ("CarBody").gameObject;
		
		GameObject wheel = new GameObject ("Wheel" + wheelIndex);
		wheel.layer = LayerMask.NameToLayer ("Car");
		wheel.transform.SetParent (vehicle.transform);
		wheel.transform.localPosition = new Vector2 ((float)wheelSetup.PositionX, (float)wheelSetup.PositionY);
		
		//setup recorder settings
		if (wheelIndex == 0)
			recordNode.rearWheel = wheel;
		else
			recordNode.frontWheel = wheel;
		
		wheel.name = "Wheel" + wheelIndex;
		wheel.AddComponent<WheelPhysics> ();
		
		SpriteRenderer wheelSpriteRenderer = wheel.AddComponent<SpriteRenderer> ();
		wheelSpriteRenderer.sprite = Resources.Load<Sprite>(wheelSetup.WheelSpritePath);
		wheelSpriteRenderer.sortingLayerName = "PlayerCar";
		wheelSpriteRenderer.sortingOrder = (int) CarLayerOrder.Tire;
		
		Rigidbody2D wheelBody = wheel.AddComponent<Rigidbody2D> ();
		wheelBody.mass = (float)wheelSetup.Mass;
		wheelBody.gravityScale = (float)wheelSetup.GravityScale;
		wheelBody.angularDrag = (float)wheelSetup.AngularDrag;
		wheelBody.drag = (float)wheelSetup.LinearDrag;
		wheelBody.interpolation = RigidbodyInterpolation2D.Interpolate;
		
		CircleCollider2D wheelCollider = wheel.AddComponent<CircleCollider2D> ();
		wheelCollider.radius = (float)wheelSetup.Radius;
		
		// Adding a joint to CarBody also gives it a Rigidbody2D as a required component, which the
		// distance joint below connects to.
		WheelJoint2D wheelJoint = vehicle.AddComponent<WheelJoint2D> ();
		wheelJoint.connectedBody = wheelBody;
		wheelJoint.anchor = wheel.transform.localPosition;
		// JointSuspension2D is a struct, so it is edited as a copy and assigned back.
		JointSuspension2D suspension = wheelJoint.suspension;
		suspension.dampingRatio = (float)wheelSetup.SuspensionDamping;
		suspension.angle = (float)wheelSetup.SuspensionAngle;
		suspension.frequency = (float)wheelSetup.SuspensionFrequency;
		wheelJoint.suspension = suspension;
		
		wheelJoint.enabled = true;
		
		DistanceJoint2D wheelForceJoint = wheel.AddComponent<DistanceJoint2D> ();
		wheelForceJoint.connectedBody = vehicle.GetComponent<Rigidbody2D> ();
		// The connected anchor is the wheel's rest position in CarBody's local space; with
		// maxDistanceOnly the joint only stops the wheel from moving farther than 1.4 units from
		// it.
		wheelForceJoint.connectedAnchor = new Vector2 (wheel.transform.localPosition.x, wheel.transform.localPosition.y);
		wheelForceJoint.autoConfigureDistance = false;
		wheelForceJoint.distance = 1.4f;
		wheelForceJoint.maxDistanceOnly = true;
		
		AddRimToWheel (wheel, wheelSetup);
		AddStrutToWheel (wheel, wheelSetup);
	}

	/// <summary>
	/// Instantiates the engine sound prefab under CarBody and starts the engine immediately.
	/// </summary>
	void CreateAudioSourceWithSetup (GameObject aVehicle, Vehicle vehicleData)
	{
		GameObject carBodyGO = aVehicle.transform.FindChild ("CarBody").gameObject;
		GameObject enginesoundModel = UnityEngine.Object.Instantiate( Resources.Load("Prefabs/EngineSoundModel") as GameObject );
		enginesoundModel.transform.SetParent (carBodyGO.transform);
		enginesoundModel.transform.localPosition = Vector3.zero;
		enginesoundModel.transform.localScale = Vector3.one;
		EngineSoundController controller = enginesoundModel.GetComponent<EngineSoundController> ();
		controller.StartEngine ();
	}

	/// <summary>
	/// Applies the vehicle's customization tuning to the built vehicle. It swaps both tyre sprites
	/// and tyre data, adjusts each wheel joint's anchor, damping and frequency, and scales every
	/// gear speed and torque in place.
	/// </summary>
	void SetupVehicleTuning (GameObject aVehicleGO, Vehicle aVehicle)
	{
		GameObject vehicle = aVehicleGO.transform.FindChild ("CarBody").gameObject;
		GameObject wheel0 = vehicle.transform.FindChild ("Wheel0").gameObject;
		GameObject wheel1 = vehicle.transform.FindChild ("Wheel1").gameObject;
		// One WheelJoint2D per wheel, both on CarBody.
		WheelJoint2D[] joints = vehicle.GetComponents<WheelJoint2D> (); 
		
		
		String wheelSpritePath = aVehicle.Customization.Tyre.Sprite.Path;
		Sprite newSprite = Resources.Load<Sprite> (wheelSpritePath);
		SpriteRenderer wheelOneRenderer = wheel0.GetComponent<SpriteRenderer> ();
		SpriteRenderer wheelTwoRenderer = wheel1.GetComponent<SpriteRenderer> ();
		
		WheelPhysics wheelTwoPhysics = wheel1.GetComponent<WheelPhysics> ();
		WheelPhysics wheelOnePhysics = wheel0.GetComponent<WheelPhysics> ();
		
		wheelOneRenderer.sprite = newSprite;
		wheelTwoRenderer.sprite = newSprite;
		
		wheelOnePhysics.tyre = aVehicle.Customization.Tyre;
		wheelTwoPhysics.tyre = aVehicle.Customization.Tyre;
		
		for (int i = 0; i < joints.Length; i++) {
			WheelJoint2D joint = joints [i];
			JointSuspension2D suspension = joint.suspension;
			
			//Update wheel's anchor
			joint.anchor = GetModifiedSuspensionAnchor (joint.anchor, aVehicle);
			suspension.dampingRatio = GetModifiedSuspensionDamping (suspension.dampingRatio, aVehicle);
			suspension.frequency = GetModifiedSuspensionSpringRate (suspension.frequency, aVehicle);
			
			// Writes the edited suspension copy back to the joint.
			joints [i].suspension = suspension;
		}
		
		VehiclePhysics vehicleBody = aVehicleGO.GetComponent<VehiclePhysics> ();
		
		// gearTorques has the same length as gearSpeeds because both were sized from the same gear
		// list.
		for (int i = 0; i < vehicleBody.gearSpeeds.Length; i++) {
			vehicleBody.gearSpeeds [i] = GetModifiedTopSpeed (vehicleBody.gearSpeeds [i], aVehicle);
			vehicleBody.gearTorques [i] = GetModifiedTorque (vehicleBody.gearTorques [i], aVehicle);
		}
	}
	
	/// <summary>
	/// Sets the rim sprites, paints the body, applies the theme texture and mounts a flag whose
	/// sprite comes from the player's stats.
	/// </summary>
	void SetupVehicleStyling (PlayerStats playerStats, GameObject aVehicle, Vehicle vehicleData, Outfit anOutfit)
	{
		GameObject vehicle = aVehicle.transform.FindChild ("CarBody").gameObject;
		
		GameObject wheel0 = vehicle.transform.FindChild ("Wheel0").gameObject;
		GameObject wheel1 = vehicle.transform.FindChild ("Wheel1").gameObject;
		
		GameObject wheel0Rim = wheel0.transform.GetChild (0).gameObject;
		GameObject wheel1Rim = wheel1.transform.GetChild (0).gameObject;

		SpriteRenderer carBodyRenderer = vehicle.GetComponent<SpriteRenderer> ();
		SpriteRenderer wheel0Renderer = wheel0Rim.GetComponent<SpriteRenderer> ();
		SpriteRenderer wheel1Renderer = wheel1Rim.GetComponent<SpriteRenderer> ();
		
		wheel0Renderer.sprite = Resources.Load<Sprite>(vehicleData.Customization.Rim.Sprite.Path);
		wheel1Renderer.sprite = Resources.Load<Sprite>(vehicleData.Customization.Rim.Sprite.Path);
		// The three-argument Color constructor leaves alpha at 1.
		carBodyRenderer.color = new Color ((float)vehicleData.Customization.PaintJob.PaintColor.R,(float)vehicleData.Customization.PaintJob.PaintColor.G,(float)vehicleData.Customization.PaintJob.PaintColor.B);
	
		if (vehicleData.Customization.Theme != null && vehicleData.Customization.Theme.Sprite != null &&
		    vehicleData.Customization.Theme.Sprite.Path != null && vehicleData.Customization.Theme.Sprite.Path.Length > 0){
			GameObject themeSkin = vehicle.transform.FindChild("CarTheme").gameObject;
			SpriteRenderer themeRenderer = themeSkin.GetComponent<SpriteRenderer>();
			// Accessing .material gives this renderer its own material instance, so setting the
			// texture does not alter other renderers sharing the masked material.
			themeRenderer.material.SetTexture("_Texture2",Resources.Load<Texture2D>(vehicleData.Customization.Theme.Sprite.Path));
		}

		GameObject vehicleFlagPoleConnectionPoint = vehicle.transform.FindChild ("flag_pole_base").gameObject;
		
		// The flag spawns at the pole base's pose and is then parented to CarBody.
		GameObject vehicleFlag = (GameObject)Instantiate (Resources.Load ("Vehicles/VehicleAssets/Flags/Flag"), vehicleFlagPoleConnectionPoint.transform.position, vehicleFlagPoleConnectionPoint.transform.rotation);
		vehicleFlag.name = "Flag";
		vehicleFlag.transform.parent = vehicle.transform;
		
		GameObject fBase = vehicleFlag.transform.FindChild ("PoleBase").gameObject;
		GameObject flagBasePoint = fBase.transform.FindChild ("pole_install_point").gameObject;
		GameObject flagSprite = vehicleFlag.transform.FindChild ("Tip").FindChild ("Flag").gameObject;

		// May be null, leaving the flag without a sprite.
		Sprite vehicleFlagSprite = GetVehicleFlagForPlayer (playerStats);

		flagSprite.GetComponent<SpriteRenderer> ().sprite = vehicleFlagSprite;	


		// Both limits are 0, so the hinge holds the flag at a fixed angle relative to the body.
		AddJointBetweenObjects (fBase, vehicle, flagBasePoint, vehicleFlagPoleConnectionPoint, 0f, 0f);
		
	}

	/// <summary>
	/// Returns null when the stats, the flag sprite or its path is missing; otherwise loads the
	/// sprite from Resources.
	/// </summary>
	Sprite GetVehicleFlagForPlayer (PlayerStats aPlayerStats)
	{
		if (aPlayerStats == null ||
		    aPlayerStats.VehicleFlagSprite == null ||
		    aPlayerStats.VehicleFlagSprite.Path == null) {
			return null;
		}

		Sprite targetSprite = Resources.Load<Sprite> (aPlayerStats.VehicleFlagSprite.Path);
	
		return targetSprite;
	}

	/// <summary>
	/// Hinges bodyA to bodyB's rigidbody, with each anchor taken from the given point's local
	/// position.
	/// </summary>
	void AddJointBetweenObjects (GameObject bodyA, GameObject bodyB, GameObject pointABody, GameObject pointBBody, float lowerLimit, float upperLimit)
	{
		HingeJoint2D hingeJoint = bodyA.AddComponent<HingeJoint2D> ();
		hingeJoint.connectedBody = bodyB.GetComponent<Rigidbody2D> ();
		hingeJoint.anchor = pointABody.transform.localPosition;
		hingeJoint.connectedAnchor = pointBBody.transform.localPosition;
		hingeJoint.useLimits = true;
		JointAngleLimits2D limit = new JointAngleLimits2D ();
		limit.max = lowerLimit;
		limit.min = upperLimit;
		hingeJoint.limits = limit;
	}
	
	/// <summary>
	/// Configures CarBody's rigidbody from the base config, adds a polygon collider, then lets
	/// VehiclePhysics finish setup.
	/// </summary>
	void CreateVehiclePhysicsWithSetup (GameObject aVehicle, BaseVehicleConfig baseConfig)
	{
		GameObject vehicleBody = aVehicle.transform.FindChild ("CarBody").gameObject;
		
		Rigidbody2D carBodyPhysics = vehicleBody.GetComponent<Rigidbody2D> ();
		
		vehicleBody.AddComponent<VehicleCollider> ();
		
		// Reuses the rigidbody that the wheel joints already required, adding one only if none
		// exists.
		if (!carBodyPhysics) {
			carBodyPhysics = vehicleBody.AddComponent<Rigidbody2D> ();
		}
		
		carBodyPhysics.interpolation = RigidbodyInterpolation2D.Interpolate;
		carBodyPhysics.mass = (float)baseConfig.Body.Mass;
		carBodyPhysics.gravityScale = (float)baseConfig.Body.GravityScale;
		carBodyPhysics.angularDrag = (float)baseConfig.Body.AngularDrag;
		carBodyPhysics.drag = (float)baseConfig.Body.DragBase;
		carBodyPhysics.centerOfMass = new Vector2 ((float)baseConfig.Body.CenterOfGravityX, (float)baseConfig.Body.CenterOfGravityY);
		
		PolygonCollider2D vehicleBodyCollider = vehicleBody.AddComponent<PolygonCollider2D> ();
		
		System.Collections.Generic.List<Vector2> pointsOfVehiclePolygon = new System.Collections.Generic.List<Vector2> ();
		
		for (int i = 0; i < baseConfig.BodyColliderPoints.Count; i++) { 
			// Collider points are scaled like other positions, e.g. (1200, -300) becomes (1.2,
			// -0.3).
			Vector2 newPoint = new Vector2 (baseConfig.BodyColliderPoints [i].X / multiplier, baseConfig.BodyColliderPoints [i].Y / multiplier);
			pointsOfVehiclePolygon.Add (newPoint);
		}
		
		vehicleBodyCollider.points = pointsOfVehiclePolygon.ToArray ();
		
		// Called after the rigidbody and collider are configured.
		physics.SetupPhysics (aVehicle);
	}
	
	/// <summary>
	/// Scales by 1 + (0.015 + 0.00065) × GearModifier; a modifier of 10 turns a speed of 100 into
	/// 115.65.
	/// </summary>
	public float GetModifiedTopSpeed (float originalTopSpeed, Vehicle aVehicle)
	{
		return (float) (originalTopSpeed + (originalTopSpeed * (topSpeedFactor * aVehicle.Customization.Tuning.GearModifier + suspensionTopSpeedFactor * aVehicle.Customization.Tuning.GearModifier)) );
	}
	
	/// <summary>
	/// Scales by 1 + (-0.01 + 0.00065) × GearModifier; a modifier of 10 turns a torque of 100 into
	/// 90.65.
	/// </summary>
	public float GetModifiedTorque (float originalTorque, Vehicle aVehicle)
	{
		return (float) (originalTorque + (originalTorque * (torqueFactor * aVehicle.Customization.Tuning.GearModifier + suspensionTopSpeedFactor * aVehicle.Customization.Tuning.GearModifier)) );
	}
	
	/// <summary>
	/// Scales by 1 + 0.01 × SuspensionModifier, e.g. a modifier of 10 turns 0.5 into 0.55.
	/// </summary>
	public float GetModifiedSuspensionDamping (float originalDamping, Vehicle aVehicle)
	{
		return  (float) (originalDamping + (originalDamping * suspensionDampingFactor*aVehicle.Customization.Tuning.SuspensionModifier) );
        
	}
	
	/// <summary>
	/// Scales by 1 + 0.02 × SuspensionModifier, e.g. a modifier of 10 turns 2 into 2.4.
	/// </summary>
	public float GetModifiedSuspensionSpringRate (float originalSpringRate, Vehicle aVehicle)
	{
		return  (float) (originalSpringRate + (originalSpringRate * suspensionSpringRateFactor*aVehicle.Customization.Tuning.SuspensionModifier) );
	}
	
	/// <summary>
	/// Raises only the y of the anchor by 0.03 per modifier step, e.g. a modifier of 10 adds 0.3.
	/// </summary>
	public Vector2 GetModifiedSuspensionAnchor (Vector2 originalAnchor, Vehicle aVehicle)
	{
		return  new Vector2 (originalAnchor.x, originalAnchor.y + suspensionHeightFactor * aVehicle.Customization.Tuning.SuspensionModifier);
	}
}

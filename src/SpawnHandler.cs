/*
 * Builds a vehicle and, for races, its rider at the last point given to StoreLastSpawnPoint, first
 * destroying what it built before. The garage path builds the vehicle at that exact point, strips
 * its input and audio listener and turns it into a ghost. The race path raises the vehicle one
 * unit, hinges a hero onto its CarBody and can fade both to half alpha. The hero's bandana comes
 * from the player's stats, and its headgear and tint come from outfitDataObject.
 */
using UnityEngine;
using Jalrivik.Belberen.Garage; 
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Player;

public class SpawnHandler : ScriptableObject {
    /// <summary>
    /// The last vehicle built; each spawn destroys it before building a new one.
    /// </summary>
    public GameObject vehicleGameObject;
    public GameObject heroGameObject;
    public Vehicle vehicleDataObject;
    /// <summary>
    /// Used for the hero's headgear and tint; the outfit passed to the spawn methods goes only to
    /// the vehicle builder.
    /// </summary>
    public Jalrivik.Belberen.Outfit.Outfit outfitDataObject;
    /// <summary>
    /// When set, race spawns fade the vehicle and hero to half alpha.
    /// </summary>
    public bool isTransparent = false;
    public bool isRespawning = false;

    /// <summary>
    /// Keeps the default values until StoreLastSpawnPoint is first called.
    /// </summary>
    private Vector3 LastSpawnpointLocation;
    private Quaternion LastSpawnpointRotation;
    private int spawnCount=0;

    /// <summary>
    /// Builds with no lift and no hero. Removing VehicleControl and AudioListener means the car
    /// takes no input and adds no listener before it becomes a ghost on the given sorting layer.
    /// </summary>
    public GameObject SpawnVehicleAtLastSpawnPointForGarage(Player aPlayer, bool moveToSortingLayer = false, string sortingLayerName = "Default")
    {
        if (vehicleGameObject) {
            // Unity destroys objects at the end of the frame, so the old vehicle still exists
            // while the new one is built.
            Destroy(vehicleGameObject);
        }
        VehicleBuilder builder = ScriptableObject.CreateInstance<VehicleBuilder>();
        vehicleGameObject = builder.BuildVehicleAtPosition(aPlayer.Vehicle, aPlayer.Outfit, aPlayer.Stats, LastSpawnpointLocation);

        VehicleControl vehicleControl = vehicleGameObject.GetComponentInChildren<VehicleControl>();
        AudioListener audioListener = vehicleGameObject.GetComponentInChildren<AudioListener>();
        Destroy(vehicleControl);
        Destroy(audioListener);
        vehicleGameObject.GetComponent<VehiclePhysics>().ConvertToGhost(moveToSortingLayer, 0, sortingLayerName);
        return vehicleGameObject;
    }

    /// <summary>
    /// Takes vehicle, outfit and stats from the player.
    /// </summary>
    public GameObject SpawnVehicleAtLastSpawnPoint(Player aPlayer)
    {
        return SpawnVehicleAtLastSpawnPoint(aPlayer.Vehicle, aPlayer.Outfit, aPlayer.Stats);
    }

	public GameObject SpawnVehicleAtLastSpawnPoint(Vehicle aVehicle, Jalrivik.Belberen.Outfit.Outfit anOutfit, Jalrivik.Belberen.Player.PlayerStats playerStats)
	{
		if (vehicleGameObject) {
			Destroy(vehicleGameObject);
		}
        if (heroGameObject) {
            Destroy(heroGameObject);
        }

        VehicleBuilder builder = ScriptableObject.CreateInstance<VehicleBuilder>();
        // Built one unit above the stored point: a point at (10, 2, 0) gives (10, 3, 0).
        vehicleGameObject = builder.BuildVehicleAtPosition(aVehicle, anOutfit, playerStats, new Vector3(LastSpawnpointLocation.x, LastSpawnpointLocation.y+1f, LastSpawnpointLocation.z));
        // The vehicle must exist first, because the hero is attached to children of its CarBody.
        heroGameObject = SpawnHeroOnVehicle(vehicleGameObject, playerStats);
        spawnCount++;

		if (isTransparent) {
            MakeTransparent(vehicleGameObject);
            MakeTransparent(heroGameObject);
		}

        return vehicleGameObject;
	}
    
	/// <summary>
	/// Sets alpha to 0.5 on every SpriteRenderer underneath and keeps RGB; any existing alpha is
	/// replaced, not scaled.
	/// </summary>
	private void MakeTransparent(GameObject aGameObject)
	{
        float opacity = 0.5f;

		SpriteRenderer[] spriteRenderers = aGameObject.GetComponentsInChildren<SpriteRenderer>();
		foreach (SpriteRenderer sr in spriteRenderers)
        {
            Color existingColor = sr.color;
            existingColor.a = opacity;
            sr.color = existingColor;
		}
	}

	/// <summary>
	/// Only a new position updates the stored pair; a new rotation at the same position is ignored.
	/// </summary>
	public void StoreLastSpawnPoint(Vector3 position, Quaternion rotation)
	{
        if (LastSpawnpointLocation != position)
        {
    		LastSpawnpointRotation = rotation;
    		LastSpawnpointLocation = position;
        }
	}

    /// <summary>
    /// Expects children named Belberen_head and Belberen_body, with arm/hand below the body. The
    /// headgear is child 0 of the head. Without headgear or its in-game sprite path it is hidden.
    /// </summary>
    private void ApplyCustomizationToHeroPrefab(Jalrivik.Belberen.Outfit.Outfit anOutfit, GameObject aHeroGameObject)
    {
        GameObject head = aHeroGameObject.transform.FindChild("Belberen_head").gameObject;
        GameObject body = aHeroGameObject.transform.FindChild("Belberen_body").gameObject;
        GameObject arm = body.transform.FindChild("arm").gameObject;
        GameObject hand = arm.transform.FindChild("hand").gameObject;

        GameObject headgearObject = head.transform.GetChild(0).gameObject;
        SpriteRenderer headgearRenderer = headgearObject.GetComponent<SpriteRenderer>();
        
        HeadGear activeHeadGear = anOutfit.ActiveHeadGear;
        if (activeHeadGear != null && activeHeadGear.InGameSprite != null && activeHeadGear.InGameSprite.Path != null)
        {
            // If nothing is found at the path, Resources.Load returns null, and the headgear stays
            // active with no sprite.
            Sprite headgearSprite = Resources.Load<Sprite>(activeHeadGear.InGameSprite.Path);
            headgearRenderer.sprite = headgearSprite;
            headgearRenderer.gameObject.SetActive(true);
        } else {
            headgearRenderer.gameObject.SetActive(false);
        }


        HeroTint activeTint = anOutfit.ActiveTint;
        // Unity colour channels run from 0 to 1, so the outfit's R, G and B are used unscaled in
        // that range; alpha is 1.
        Color heroTint = new Color((float)activeTint.Color.R, (float)activeTint.Color.G, (float)activeTint.Color.B);

        SpriteRenderer headRenderer = head.GetComponent<SpriteRenderer>();
        headRenderer.color = heroTint;

        SpriteRenderer bodyRenderer = body.GetComponent<SpriteRenderer>();
        bodyRenderer.color = heroTint;

        SpriteRenderer armRenderer = arm.GetComponent<SpriteRenderer>();
        armRenderer.color = heroTint;

        SpriteRenderer handRenderer = hand.GetComponent<SpriteRenderer>();
        handRenderer.color = heroTint;
    }
    
    /// <summary>
    /// The hero is created at the seat with the last spawn rotation. The body and hand are hinged
    /// to CarBody, and the hero is parented to it. Without a bandana path the hero keeps the
    /// prefab's bandana.
    /// </summary>
    GameObject SpawnHeroOnVehicle(GameObject aVehicle, PlayerStats playerStats)
	{
		GameObject carBody = aVehicle.transform.FindChild("CarBody").gameObject;
		
		GameObject heroCarSeat = carBody.transform.FindChild("hero_seating_point").gameObject;
		GameObject heroHoldingPoint = carBody.transform.FindChild("hero_holding_point").gameObject;

        // The prefab is loaded from Resources on every spawn.
        GameObject heroInstance = (GameObject)GameObject.Instantiate(Resources.Load("Heroes/InGameBelberen/Hero"), heroCarSeat.transform.position, LastSpawnpointRotation);
		GameObject heroBody = heroInstance.transform.FindChild("Belberen_body").gameObject;
		GameObject heroSeatPoint = heroBody.transform.FindChild("seating_point").gameObject;
		GameObject heroArmHand = heroInstance.transform.FindChild("Belberen_body").transform.FindChild("arm").transform.FindChild("hand").gameObject;
		GameObject heroHandPoint = heroArmHand.transform.FindChild("holdingPoint").gameObject;
		
		// The helper stores its fifth argument as max and its sixth as min, so the seat hinge
		// swings between -30 and -5 degrees. The hand hinge's 0, 0 turns limits off, so it swings
		// freely.
		AddJointBetweenObjects(heroBody, carBody, heroSeatPoint, heroCarSeat, -5, -30);
		AddJointBetweenObjects(heroArmHand, carBody, heroHandPoint, heroHoldingPoint, 0, 0);
		
		// Parenting makes the hero move with CarBody and be destroyed with it.
		heroInstance.transform.SetParent(carBody.transform);

        string bandanaPath = GetInGameBandanaPath(playerStats);
        if (bandanaPath != null) {
            Sprite bandana = Resources.Load<Sprite>(bandanaPath);

            GameObject bandanaGO = heroInstance.transform.FindChild("Belberen_body").transform.FindChild("bandana").gameObject;
            SpriteRenderer bandanaSR = bandanaGO.GetComponent<SpriteRenderer>();
            bandanaSR.sprite = bandana;
        }


        // apply customization to hero
        if (outfitDataObject != null) {
            ApplyCustomizationToHeroPrefab(outfitDataObject, heroInstance);
        }

        return heroInstance;
	}

    /// <summary>
    /// Returns null and logs an error when the stats have no bandana sprite; the caller then keeps
    /// the prefab's bandana.
    /// </summary>
    private string GetInGameBandanaPath(PlayerStats playerStats)
    {
        Jalrivik.Belberen.Common.SpriteResource aSpriteResource = playerStats.InGameBandanaSprite;
        if (aSpriteResource != null)
        {
            return aSpriteResource.Path;
        }
        Debug.LogError("Cannot find bandana sprite, player stats bandana = " + playerStats.InGameBandanaSprite);
        return null;
    }

    private string GetVehicleFlagSpriteId(GameObject vehicleBody)
	{
		GameObject vehicleFlag = vehicleBody.transform.FindChild("Flag").FindChild("Tip").FindChild("Flag").gameObject;
		SpriteRenderer flagSpriteRenderer = vehicleFlag.GetComponent<SpriteRenderer>();
		string flagSpriteId = flagSpriteRenderer.sprite.name;
		
		return flagSpriteId;
	}

	/// <summary>
	/// Anchors use each point's localPosition, which is in the body's own space because every point
	/// passed here is a direct child of its body. The two bodies do not collide with each other,
	/// and equal limits turn limits off.
	/// </summary>
	void AddJointBetweenObjects(GameObject bodyA, GameObject bodyB, GameObject pointABody, GameObject pointBBody, float lowerLimit, float upperLimit) {
		HingeJoint2D hingeJointA = bodyA.AddComponent<HingeJoint2D>();
		hingeJointA.connectedBody = bodyB.GetComponent<Rigidbody2D>();
		hingeJointA.anchor = pointABody.transform.localPosition;
		hingeJointA.connectedAnchor = pointBBody.transform.localPosition;
		hingeJointA.enableCollision = false;
		
		JointAngleLimits2D limits = new JointAngleLimits2D();
		limits.max = lowerLimit;
		limits.min = upperLimit;
		
		hingeJointA.limits = limits;
		
		if (lowerLimit == upperLimit) {
			hingeJointA.useLimits = false;
		}
		else {
			hingeJointA.useLimits = true;
		}
	}
}

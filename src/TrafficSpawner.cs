/*
 * Spawns decorative traffic at this object's position. On a timer, while fewer than maxVehicles
 * exist, it builds a vehicle from a random sprite with a TrafficVehicle mover, a kinematic body
 * and a trigger collider, and copies its motion settings onto it. Each vehicle stays listed until
 * it leaves this object's trigger; then it is removed and destroyed, which frees a slot.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrafficSpawner : MonoBehaviour
{
    public Sprite[] vehicleSprites;
    public string sortingLayerName;
    public bool flipX;

    public float timeOffset;
    public float speed;
    public float rideHeight;

    private float timeToNextSpawn;
    private Transform thisTransform;
    private List<GameObject> spawnedVehicles;

    public float spawnRate = 1f;
    public float spawnRateRandomDiff = 1f;
    public int maxVehicles = 10;
    public float maxDistance = 100f;
    public float amplitude = 0.1f;
    public float spriteScale = 5f;

    void Start()
    {   
        spawnedVehicles = new List<GameObject>();
        thisTransform = this.transform;
    }

	void Update () 
    {
        // timeToNextSpawn starts at 0, so the first vehicle appears on the first frame.
        if (timeToNextSpawn <= 0f && spawnedVehicles.Count < maxVehicles)
        {
            SpawnVehicle();
            // The next delay is spawnRate ± spawnRateRandomDiff, so the defaults of 1 and 1 give 0
            // to 2 seconds. The timer keeps counting down while the cap is reached, so a spawn
            // follows as soon as a slot frees.
            timeToNextSpawn = spawnRate + Random.Range(-spawnRateRandomDiff, spawnRateRandomDiff);
        }

        timeToNextSpawn -= Time.deltaTime;
	}

    void SpawnVehicle()
    {
        // The int form of Random.Range excludes its upper bound, so the index always falls inside
        // the array, which must hold at least one sprite.
        Sprite vehicleSprite = vehicleSprites[Random.Range(0, vehicleSprites.Length)];
        GameObject vehicleObject = new GameObject("TrafficVehicle");
        this.spawnedVehicles.Add(vehicleObject);
        vehicleObject.transform.position = thisTransform.position;
        if (flipX)
        {
            // A negative x scale mirrors the sprite so traffic can face the other way.
            vehicleObject.transform.localScale = new Vector3(-spriteScale, spriteScale, spriteScale);
        }
        else
        {
            vehicleObject.transform.localScale = new Vector3(spriteScale, spriteScale, spriteScale);
        }

        vehicleObject.tag = "Traffic";

        SpriteRenderer spriteRenderer = vehicleObject.AddComponent<SpriteRenderer>();
        spriteRenderer.sprite = vehicleSprite;
        spriteRenderer.sortingLayerName = sortingLayerName;

        TrafficVehicle vehicle = vehicleObject.AddComponent<TrafficVehicle>();
        vehicle.amplitude = amplitude;
        vehicle.timeOffset = timeOffset;
        vehicle.speed = speed;
        vehicle.rideHeight = rideHeight;

        Rigidbody2D rigidbody = vehicleObject.AddComponent<Rigidbody2D>();
        // Kinematic, so physics never moves it; TrafficVehicle sets its position directly.
        rigidbody.isKinematic = true;

        BoxCollider2D collider = vehicleObject.AddComponent<BoxCollider2D>();
        collider.size = new Vector2(1, 1);
        collider.isTrigger = true;
    } 

    void OnTriggerExit2D(Collider2D collider)
    {
        // Only vehicles this spawner created and still lists are removed, so other "Traffic"
        // objects passing through are left alone.
        if (collider.gameObject.tag == "Traffic" && spawnedVehicles.Contains(collider.gameObject))
        {
            spawnedVehicles.Remove(collider.gameObject);
            Destroy(collider.gameObject);
        }
    }
}

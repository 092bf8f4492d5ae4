/*
 * Spawns the local player's vehicle at the scene's spawn point as a menu display. The camera is
 * pointed at the vehicle, the engine audio is silenced, the brakes are applied and the vehicle's
 * controller is disabled so it stays still.
 */
using UnityEngine;
using Jalrivik.Belberen.Gameplay;



///<summary>
/// A simple script class for spawning a players current vehicle into scene. Also contains some
/// method calls for controlling the vehicle in a more bare-bones way for use in the main menu.
///</summary>
public class MenuVehicleSpawner : MonoBehaviour
{
    private SpawnHandler aHandler;
    private FollowScript cameraFollower;
    private GameObject playerVehicle;
    private VehicleControl currentVehicleController;
    private InputState userInputState;
    private EngineSoundController vehicleAudioSource;
    
    private VehiclePhysics playerVehiclePhysics;

    void Start()
    {
        GameObject aSpawnPoint = GameObject.FindGameObjectWithTag("SpawnPoint");
        Jalrivik.Belberen.Player.Player aPlayer = GameData.SharedData().localPlayer;


        aHandler = ScriptableObject.CreateInstance<SpawnHandler>();
        // The outfit is set on the handler before spawning.
        aHandler.outfitDataObject = aPlayer.Outfit;

        playerVehicle = aHandler.SpawnVehicleAtLastSpawnPoint(aPlayer);
        playerVehiclePhysics = playerVehicle.GetComponent<VehiclePhysics>();

        // The vehicle is spawned first and then moved onto the object tagged "SpawnPoint".
        playerVehicle.transform.position = aSpawnPoint.transform.position;
        currentVehicleController = playerVehicle.GetComponent<VehicleControl>();
        
        this.cameraFollower = Camera.main.GetComponent<FollowScript>();
        // The camera follows the vehicle's first child transform, not the vehicle root.
        this.cameraFollower.target = playerVehicle.transform.GetChild(0);

        this.vehicleAudioSource = playerVehicle.GetComponentInChildren<EngineSoundController>();
        
        VehiclePhysics aVPHandler = playerVehicle.GetComponent<VehiclePhysics>();

        SetVehileAudioVolume(0f);

        //Hold the vehicle still with the brakes
        SetBrakingState(true);
    }

    private void SetVehileAudioVolume(float volume)
    {
        vehicleAudioSource.idleAudioSource.volume = volume;
        vehicleAudioSource.revAudioSource.volume = volume;

        // Only an exact zero stops the engine, and any other volume starts it.
        if (volume == 0f)
        {
            vehicleAudioSource.StopEngine();
        }
        else
        {
            vehicleAudioSource.StartEngine();
        }
    }

    private void SetBrakingState(bool brakeState)
    {
        currentVehicleController.vehiclePhysicsHandler.Brake(true);
        currentVehicleController.enabled = false;
    }

    void Update()
    {
        // A direct call like this still runs even though the controller component was disabled
        // during Start.
        currentVehicleController.UpdateUserInput(userInputState);
    }
}

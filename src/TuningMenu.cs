/*
 * Lets the player change the drivetrain and suspension tuning of the local player's active vehicle
 * with two sliders held inside the vehicle's tuning limits, then saves changed values through the
 * shared ApiClient. Awake reads the player, vehicle and tuning from GameData, narrows a range mask
 * over each slider's divider graphics to mark the allowed band, builds the vehicle preview, and
 * seeds the sliders and pending modifiers from the saved tuning. The slider handlers clamp and
 * record pending values, ApplyNewTuning sends one request per changed value and counts them in
 * _dirty, and ApiRequestCallback counts responses down and returns to the garage at zero. Cancel
 * returns without sending anything.
 */
using Jalrivik.Belberen;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TuningMenu: MonoBehaviour {

    public Slider drivetrainSlider;
    public Slider suspensionSlider;

    public GameObject drivetrainSliderRangeMask;
    public GameObject suspensionSliderRangeMask;

    public GameObject drivetrainSliderRangeFill;
    public GameObject suspensionSliderRangeFill;

    public GameObject[] drivetrainDividers;
    public GameObject[] suspensionDividers;

    public GameObject vehicleSlot;
    public Text vehicleTitle;

    private int _newSuspentionModifier;
    private int _newDrivetrainModifier;
    /// <summary>
    /// Number of tuning requests sent by ApplyNewTuning whose responses have not yet reached
    /// ApiRequestCallback.
    /// </summary>
    private int _dirty;

    Player _currentPlayer;
    Jalrivik.Belberen.Garage.Vehicle _currentVehicle;
    VehicleTuning _currentVehicleTuning;
	ApiClient _apiClient;

    void Awake() {
		this._apiClient = ApiClient.SharedClient( null );

        //Connect to global data and pull off the local palyer and active vehicle
        this._currentPlayer = GameData.SharedData().localPlayer;
        // Awake needs GameData to already hold a local player with a vehicle and a customization;
        // the chain is read without null checks.
        this._currentVehicle = _currentPlayer.Vehicle;
        this._currentVehicleTuning = _currentVehicle.Customization.Tuning;

        //Local tuning settings
        int driveTrainMax = this._currentVehicle.TuningLimits.DrivetrainMaximumValue;
        int driveTrainmMin = this._currentVehicle.TuningLimits.DrivetrainMinimumValue;
        int suspensionMax = this._currentVehicle.TuningLimits.SuspensionMaximumValue;
        int suspensionMin = this._currentVehicle.TuningLimits.SuspensionMinimumValue;
        int currentGear = this._currentVehicleTuning.GearModifier;
        int currentSuspension = this._currentVehicleTuning.SuspensionModifier;

		// Setup slider @custom_vehicle_tuning
		// Get the gameObject rectangles for conveniences
		RectTransform driveTrainRect = this.drivetrainSliderRangeMask.GetComponent<RectTransform>();
        RectTransform suspensionRect = this.suspensionSliderRangeMask.GetComponent<RectTransform>();
        
        float driveTrainMinAnchorOffset = 0.0f, driveTrainMaxAnchorOffset = 1.0f;
        // Example: 10 dividers give half 5; with a drivetrain minimum of -2, minIndex is 5 + -2 -
        // 1 = 2, and with a maximum of 3, maxIndex is 5 + 3 = 8. With 9 dividers, half is 4.5, so
        // the floor 4 is used for minIndex and the ceiling 5 for maxIndex.
        float half = this.drivetrainDividers.Length * 0.5f;
        int minIndex = Mathf.FloorToInt(half) + driveTrainmMin - 1;
        int maxIndex = Mathf.CeilToInt(half) + driveTrainMax;

        // A negative index leaves the mask's left edge at 0, the start of the slider; otherwise
        // the edge moves to that divider and the fill's left edge is pushed 20 units past its
        // anchor.
        if (minIndex >= 0)
        {
            driveTrainMinAnchorOffset = this.drivetrainDividers[minIndex].GetComponent<RectTransform>().anchorMin.x;
            this.drivetrainSliderRangeFill.GetComponent<RectTransform>().offsetMin = new Vector2 (-20.0f, 0.0f);
        }

        // An index past the last divider leaves the right edge at 1; otherwise it moves to that
        // divider and the fill reaches 20 units past its right anchor.
        if (maxIndex < this.drivetrainDividers.Length)
        {
            driveTrainMaxAnchorOffset = this.drivetrainDividers[maxIndex].GetComponent<RectTransform>().anchorMax.x;
            this.drivetrainSliderRangeFill.GetComponent<RectTransform>().offsetMax = new Vector2 (20.0f, 0.0f);
        }
 
        driveTrainRect.anchorMin = new Vector2(driveTrainMinAnchorOffset,driveTrainRect.anchorMin.y);
        driveTrainRect.anchorMax = new Vector2(driveTrainMaxAnchorOffset,driveTrainRect.anchorMax.y);
        // Zero offsets make the mask span exactly the band between the two anchors.
        driveTrainRect.offsetMax = Vector2.zero;
        driveTrainRect.offsetMin = Vector2.zero;

        float suspensionMinAnchorOffset = 0.0f, suspensionMaxAnchorOffset = 1.0f;

        // The suspension mask repeats the same index arithmetic, using the suspension divider
        // count and the suspension limits.
        half = this.suspensionDividers.Length * 0.5f;
        minIndex = Mathf.FloorToInt(half) + suspensionMin - 1;
        maxIndex = Mathf.CeilToInt(half) + suspensionMax;

        if (minIndex >= 0)
        {
            suspensionMinAnchorOffset = this.drivetrainDividers[minIndex].GetComponent<RectTransform>().anchorMin.x;
            this.suspensionSliderRangeFill.GetComponent<RectTransform>().offsetMin = new Vector2(-20.0f, 0.0f);
        }

        if (maxIndex < this.suspensionDividers.Length)
        {
            suspensionMaxAnchorOffset = this.drivetrainDividers[maxIndex].GetComponent<RectTransform>().anchorMax.x;
            this.suspensionSliderRangeFill.GetComponent<RectTransform>().offsetMax = new Vector2(20.0f, 0.0f);
        }



        suspensionRect.anchorMin = new Vector2(suspensionMinAnchorOffset, driveTrainRect.anchorMin.y);
        suspensionRect.anchorMax = new Vector2(suspensionMaxAnchorOffset, driveTrainRect.anchorMax.y);
        suspensionRect.offsetMax = Vector2.zero;
        suspensionRect.offsetMin = Vector2.zero;

        AvatarBuilder builder = new AvatarBuilder();
        builder.BuildVehicle(this._currentVehicle, this.vehicleSlot, null);

        // The pending modifiers start equal to the saved tuning, so Save with untouched sliders
        // sends no request.
        this.vehicleTitle.text = string.Empty;
        this.drivetrainSlider.value = currentGear;
        this.suspensionSlider.value = currentSuspension;

        this._newDrivetrainModifier = currentGear;
        this._newSuspentionModifier = currentSuspension;
    }

    // Start is called before the first frame update
    void Start () {
        // The body sprite path, with slashes turned into dots, is the vehicle identifier passed
        // with every tuning event.
        EventHandler.SharedEventHandler().TuningShow(this._currentVehicle.BodySprite.Path.Replace("/", "."));
    }

    void ApplyNewTuning()
    {

        EventHandler.SharedEventHandler().TuningSavePress(this._currentVehicle.BodySprite.Path.Replace("/", "."));

        // Compares the saved value with the pending one but sends the slider's current value,
        // which the slider handlers keep equal to the pending value.
        if(this._currentVehicleTuning.GearModifier != this._newDrivetrainModifier)
        {
            this._apiClient.setVehicleEngineTuningValue((int)drivetrainSlider.value, this._currentPlayer, this);
            this._dirty++;
        }

        if(this._currentVehicleTuning.SuspensionModifier != this._newSuspentionModifier)
        {
            this._apiClient.setVehicleSuspensionTuningValue((int)suspensionSlider.value, this._currentPlayer, this);
            this._dirty++;
        }

        // With nothing changed the menu closes at once; otherwise closing waits until
        // ApiRequestCallback has seen every response.
        if(this._dirty == 0)
        {
            Debug.Log("Nothig dirty, retunring to garage");
            this.ReturnToGarage();
        }
    }

    void ReturnToGarage()
    {
        bool closeScene = true;
        NavigationController.SharedController().PopScene(closeScene);
    }

    // Save and return to the garage
    public void OnSaveButtonPressed() {
        // apply changes
        this.ApplyNewTuning();

    }

    // Cancel and return to the garage
    public void OnCancelButtonPressed() {
        EventHandler.SharedEventHandler().TuningCancelPress(this._currentVehicle.BodySprite.Path.Replace("/", "."));
        this.ReturnToGarage();
    }

    public void OnGearSliderChange()
    {
        int sliderValue = (int)drivetrainSlider.value;

        // Example: with limits -2 to 3, dragging to 5 sets sliderValue to 3 and snaps the slider
        // back to 3, so the pending drivetrain value is 3.
        if (sliderValue < this._currentVehicle.TuningLimits.DrivetrainMinimumValue)
        {
            sliderValue = this._currentVehicle.TuningLimits.DrivetrainMinimumValue;
            this.drivetrainSlider.value = sliderValue;
        }
        else if (sliderValue > this._currentVehicle.TuningLimits.DrivetrainMaximumValue)
        {
            sliderValue = this._currentVehicle.TuningLimits.DrivetrainMaximumValue;
            this.drivetrainSlider.value = sliderValue;
        }
        this._newDrivetrainModifier = sliderValue;
        EventHandler.SharedEventHandler().TuningEngineChange(this._currentVehicle.BodySprite.Path.Replace("/", "."), sliderValue);
    }

    public void OnSuspensionSliderChange()
    {

        int sliderValue = (int)suspensionSlider.value;

        if (sliderValue < _currentVehicle.TuningLimits.SuspensionMinimumValue)
        {
            sliderValue = _currentVehicle.TuningLimits.SuspensionMinimumValue;
            this.suspensionSlider.value = sliderValue;
        }
        else if (sliderValue > this._currentVehicle.TuningLimits.SuspensionMaximumValue)
        {
            sliderValue = this._currentVehicle.TuningLimits.SuspensionMaximumValue;
            this.suspensionSlider.value = sliderValue;
        }

        // Reads the slider after the clamp, so this equals sliderValue.
        this._newSuspentionModifier = (int)suspensionSlider.value;
        EventHandler.SharedEventHandler().TuningSuspensionChange(this._currentVehicle.BodySprite.Path.Replace("/", "."), sliderValue);
    }

    public void ApiRequestCallback(bool success, string method)
    {
        // Each response lowers _dirty once; a success copies both slider values into the local
        // tuning, so either response commits both values locally.
        if(this._dirty > 0)
        {
            this._dirty--;

            if (success)
            {
                this._currentVehicleTuning.SuspensionModifier = (int)this.suspensionSlider.value;
                this._currentVehicleTuning.GearModifier = (int)this.drivetrainSlider.value;
            }
            else
            {
                Debug.Log("Failed to apply new tuning");
            }
        }

        // Closes once every outstanding response has arrived, and also when the callback arrives
        // with _dirty already zero.
        if(this._dirty == 0)
        {
            this.ReturnToGarage();
        }
    }
}

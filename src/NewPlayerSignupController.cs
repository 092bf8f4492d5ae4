/*
 * Runs the new-player signup flow as a state machine over several views. On start it asks the API
 * client for a quick signup, and the client reports back through the ApiRequestCallback or
 * ApiRequestException overloads. Success stores the token and player and moves to the welcome
 * state, while a failure shows a retry prompt on the initial view. Button handlers then step
 * through vehicle selection, the character editor and the finish view, and the finish button
 * leaves for the main scene.
 */
using UnityEngine;
using Jalrivik.Belberen.Item;
using Thrift.Transport;
using Jalrivik.Api;
using Jalrivik.Model.Currency;
using Jalrivik.Belberen.Player;

public class NewPlayerSignupController : MonoBehaviour {

    public GameObject initialMessageView;
    public GameObject welcomeMessageView;
    public GameObject vehicleSelectorView;
    public GameObject belberenCustomizerView;
    public GameObject finishedView;
    public GameObject npcBelberen;
    public Animator npcAnimator;

    /// <summary>
    /// Holds the state that was active before the latest SetState call; until the first call it is
    /// the enum's default value.
    /// </summary>
    private SignupControllerState currentState;
    private SignupControllerState previousState;

    private GameData gameData;
    private ApiClient apiClient;

    void Awake()
    {
		apiClient = ApiClient.SharedClient();
        gameData = GameData.SharedData();
    }

	// Use this for initialization
	void Start () {

        SetState(SignupControllerState.WelcomeMessageInit);

	}

    /// <summary>
    /// Saves the old state before switching, so every transition, including a return through
    /// DidPressGotoSignupButton, updates previousState. Only the first two cases touch
    /// initialMessageView; the later states rely on WelcomeMessageEnabled having already hidden it.
    /// </summary>
    private void SetState(SignupControllerState state)
    {
        previousState = currentState;
        currentState = state;

        switch (state)
        {
            case SignupControllerState.WelcomeMessageInit:

                initialMessageView.SetActive(true);
                welcomeMessageView.SetActive(false);
                vehicleSelectorView.SetActive(false);
                belberenCustomizerView.SetActive(false);
                finishedView.SetActive(false);
                npcBelberen.SetActive(true);
                npcAnimator.SetBool("thumbsUpReady",false);

                InitialMessageController initialMessageController = initialMessageView.GetComponent<InitialMessageController>();

                initialMessageController.SimpleSignupStarted();

                // The API client answers on this object through the callback and exception methods
                // below.
                apiClient.SimpleSignup(this);

                break;
            case SignupControllerState.WelcomeMessageEnabled:
                initialMessageView.SetActive(false);
                welcomeMessageView.SetActive(true);
                vehicleSelectorView.SetActive(false);
                belberenCustomizerView.SetActive(false);
                finishedView.SetActive(false);
                npcBelberen.SetActive(true);
                npcAnimator.SetBool("thumbsUpReady", false);


                EventHandler.SharedEventHandler().TutorialShowRewardPanel();

                break;

            case SignupControllerState.VehicleSelection:

                welcomeMessageView.SetActive(false);
                vehicleSelectorView.SetActive(true);
                belberenCustomizerView.SetActive(false);
                finishedView.SetActive(false);
                npcBelberen.SetActive(true);

                EventHandler.SharedEventHandler().TutorialShowCarSelectionPanel();

                break;

            case SignupControllerState.BelberenEditor:

                welcomeMessageView.SetActive(false);
                vehicleSelectorView.SetActive(false);
                belberenCustomizerView.SetActive(true);
                finishedView.SetActive(false);
                npcBelberen.SetActive(false);
              
                break;

            case SignupControllerState.Finish:

                welcomeMessageView.SetActive(false);
                vehicleSelectorView.SetActive(false);
                belberenCustomizerView.SetActive(false);
                finishedView.SetActive(true);
                npcBelberen.SetActive(true);
                npcAnimator.SetBool("thumbsUpReady", true);

                EventHandler.SharedEventHandler().TutorialShowPlayerCardPanel();

                break;
        }
    }

    /// <summary>
    /// Moves to the finish state only while the vehicle picker is showing; in any other state it
    /// does nothing.
    /// </summary>
    private void StoreUpdateCallback()
    {
        if (currentState == SignupControllerState.VehicleSelection)
        {
            DidSelectCar();
        }
    }



    public void DidPressPickCarButton()
    {
        SetState(SignupControllerState.VehicleSelection);
    }

    public void DidSelectCar()
    {
        // Marks the tutorial complete and writes it to disk as soon as a car is chosen, before the
        // player presses the finish button.
        SetState(SignupControllerState.Finish);
        GameData.SetCompletedTutorial(true);
        GameData.SharedData().SaveGameToDisk();
    }

    public void DidPressGotoSignupButton()
    {
        // Goes back one step: after VehicleSelection and then BelberenEditor, this returns to
        // VehicleSelection. SetState then records BelberenEditor as previous, so a second press
        // goes back to the editor.
        SetState(previousState);
    }

    public void DidPressEditBelberenButton()
    {
        SetState(SignupControllerState.BelberenEditor);
    }


    public void DidPressFinishButton()
    {
        EventHandler.SharedEventHandler().TutorialEnd();
        NavigationController.SharedController().InitToMainScene();
    }

    public void DidPressAPIErrorRetryButton()
    {
        // Only a failed initial signup is sent again; in any other state the press just logs.
        SignupControllerState state = currentState;

        switch (state)
        {
            case SignupControllerState.WelcomeMessageInit:

                InitialMessageController initialMessageController = initialMessageView.GetComponent<InitialMessageController>();

                initialMessageController.SimpleSignupStarted();

                apiClient.SimpleSignup(this);

                break;

        }

        Debug.Log("Will retry from state:" + currentState);

    }

    #region API Request Callbacks

    public void ApiRequestCallback(Jalrivik.Belberen.LoginResponse aResponse, string method)
    {
        // The token saved here is the one SignupMessageController later reads from GameData for
        // the username change; the method argument is not used.
        GameData.SetAuthenticationToken(aResponse.OauthToken);
        gameData.UpdatePlayer(aResponse.Player);
        SetState(SignupControllerState.WelcomeMessageEnabled);
        EventHandler.SharedEventHandler().NewUserSignupSucess();



    }

    public void ApiRequestException(TTransportException ex, string method)
    {
        HandleServerExceptions("Cannot setup your profile at the moment, try again?", ex, method);
    }

    public void ApiRequestException(InternalErrorException ex, string method)
    {
        HandleServerExceptions("An Error occured, please try again", ex, method);
    }

    public void ApiRequestException(BadRequestException ex, string method)
    {
        HandleServerExceptions("An Error occured, please try again", ex, method);
    }


    /// <summary>
    /// The initial view's failure display is updated only while still in the first state, but the
    /// failure event and the error log fire for every exception.
    /// </summary>
    private void HandleServerExceptions(string aMessage, System.Exception anException, string aMethod)
    {
        if (currentState == SignupControllerState.WelcomeMessageInit)
        {
            InitialMessageController initialMessageController = initialMessageView.GetComponent<InitialMessageController>();

            initialMessageController.HandleSignupFailure(aMessage);              

        }

        EventHandler.SharedEventHandler().NewUserSignupFailure();

        Debug.LogError(aMethod + " raised exception: " + anException.Message);
    }

    #endregion
}

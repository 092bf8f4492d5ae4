/*
 * Routes every request to the remote service through one shared ApiClient: each public method
 * reads the ids it needs on the calling thread and passes Request a lambda that calls one method
 * on a BelberenService.Client. Request runs that lambda in Task.Run and queues a delivery delegate
 * on ApiClientDispatcher, a GameObject kept across scene loads whose Update drains the queue.
 * Deliver then uses reflection to find a method on the target whose parameters are the result's
 * type and a string, while DeliverException walks the exception's base types looking for a
 * handler. Alongside this, authentication state comes from GameData's token and a ZID is kept in
 * PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Thrift.Protocol;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.InApp;

/// <summary>
/// Derived only from whether GameData holds a non-empty authentication token; see
/// GetAuthenticationState.
/// </summary>
public enum AuthState
{
	NOT_AUTHENTICATED,
	AUTHENTICATED,
}

/// <summary>
/// The one client every screen talks to the game's service through. Each call runs off the main
/// thread on its own transport and client; its result, or its exception, is handed to the target
/// on the main thread as ApiRequestCallback(T, method) or ApiRequestException(E, method).
/// </summary>
public class ApiClient
{
	/// <summary>
	/// Created lazily by SharedClient and held in a static field, so every request method in the
	/// app runs through this one instance.
	/// </summary>
	private static ApiClient _sharedClient;

	/// <summary>
	/// Read only by Login; while it is null, Login builds a new ZEDAuthenticator on each call.
	/// </summary>
	private IAuthenticator _authenticator;
	/// <summary>
	/// Created by the first Request and reused afterwards; it holds the queue where outcomes wait
	/// until the main thread's next Update.
	/// </summary>
	private ApiClientDispatcher _dispatcher;

	/// <summary>
	/// Creates the instance on the first call. A non-null authenticator replaces the current one on
	/// every call, while null leaves it unchanged, so SharedClient() never clears an authenticator
	/// set earlier.
	/// </summary>
	public static ApiClient SharedClient (IAuthenticator anAuthenticator = null)
	{
		if (_sharedClient == null) {
			_sharedClient = new ApiClient ();
		}
		if (anAuthenticator != null) {
			_sharedClient._authenticator = anAuthenticator;
		}
		return _sharedClient;
	}

	/// <summary>
	/// Reports AUTHENTICATED for any non-null, non-empty token without asking the service, so a
	/// token of "x" counts.
	/// </summary>
	public AuthState GetAuthenticationState ()
	{
		return string.IsNullOrEmpty (GameData.AuthenticationToken ()) ? AuthState.NOT_AUTHENTICATED : AuthState.AUTHENTICATED;
	}

	/// <summary>
	/// Stores the id under the PlayerPrefs key "ZID", the same key ClearZIDFromUserPrefs deletes;
	/// Unity writes PlayerPrefs to disk on PlayerPrefs.Save or when the application quits.
	/// </summary>
	public void StoreZIDToUserPrefs (string zid)
	{
		PlayerPrefs.SetString ("ZID", zid);
	}

	public void ClearZIDFromUserPrefs ()
	{
		PlayerPrefs.DeleteKey ("ZID");
	}

	#region Requests

	/// <summary>
	/// Each request method names the method string that handlers receive and builds the call; its
	/// arguments are read here, on the calling thread, before the work moves to a worker.
	/// </summary>
	public void GetConfig (object target)
	{
		Request ("getConfig", target, c => c.getConfig (new ConfigRequest ()));
	}

	public void GetPlayer (Player aPlayer, object target)
	{
		// Read now rather than inside the lambda, so the worker sees the id as it was at the call;
		// a null aPlayer throws here, to the caller, and never reaches an ApiRequestException
		// handler.
		string playerId = aPlayer.Id;
		Request ("getPlayer", target, c => c.getPlayer (playerId));
	}

	public void GetPendingChallenges (Player aPlayer, object target)
	{
		string playerId = aPlayer.Id;
		Request ("getPendingChallenges", target, c => c.getPendingChallenges (playerId));
	}

	public void GetChallengeHistory (Player aPlayer, object target)
	{
		string playerId = aPlayer.Id;
		// Always passes 20 as the second argument; callers cannot change it.
		Request ("getChallengeHistory", target, c => c.getChallengeHistory (playerId, 20));
	}

	public void Login (string email, string password, object target)
	{
		// Chosen on the calling thread: the authenticator set through SharedClient, or else a new
		// ZEDAuthenticator. The lambda ignores the client c, so T is the return type of
		// authenticator.Login, and that type picks the callback overload.
		IAuthenticator authenticator = _authenticator ?? new ZEDAuthenticator ();
		Request ("login", target, c => authenticator.Login (email, password));
	}

	public void RecoverPassword (string email, object target)
	{
		Request ("recoverPassword", target, c => c.recoverPassword (email));
	}

	public void SimpleSignup (object target)
	{
		Request ("simpleSignup", target, c => c.simpleSignup ());
	}

	public void ChangePassword (Player aPlayer, string oldPassword, string newPassword, object target)
	{
		// Identifies the account by the profile's current user name, read now; a player without a
		// Profile throws here, on the calling thread.
		string username = aPlayer.Profile.UserName;
		Request ("changePassword", target, c => c.changePassword (username, oldPassword, newPassword));
	}

	public void ChangeEmail (Player aPlayer, string password, string newEmail, object target)
	{
		string username = aPlayer.Profile.UserName;
		Request ("changeEmail", target, c => c.changeEmail (username, password, newEmail));
	}

	public void ChangeUsername (Player aPlayer, string password, string newUsername, object target)
	{
		string username = aPlayer.Profile.UserName;
		Request ("changeUsername", target, c => c.changeUsername (username, password, newUsername));
	}

	public void getItems (ItemClass anItemClass, Player aPlayer, object target)
	{
		string playerId = aPlayer.Id;
		Request ("getItems", target, c => c.getItems (anItemClass, playerId));
	}

	public void getItemsUnlockedAtLevel (int level, string userId, object target)
	{
		Request ("getItemsUnlockedAtLevel", target, c => c.getItemsUnlockedAtLevel (level, userId));
	}

	public void getItemsUnlockedAtScore (int score, string userId, object target)
	{
		Request ("getItemsUnlockedAtScore", target, c => c.getItemsUnlockedAtScore (score, userId));
	}

	public void PurchaseItem (Item anItem, object target)
	{
		// Always acts for GameData's local player rather than a passed player, so
		// GameData.SharedData().localPlayer must be set before this is called.
		string playerId = LocalPlayerId ();
		Request ("purchaseItem", target, c => c.purchaseItem (anItem, playerId));
	}

	public void ApplyItem (Item anItem, object target)
	{
		string playerId = LocalPlayerId ();
		Request ("applyItem", target, c => c.applyItem (anItem, playerId));
	}

	public void setVehicleEngineTuningValue (int value, Player aPlayer, object target)
	{
		string playerId = aPlayer.Id;
		Request ("setVehicleEngineTuningValue", target, c => c.setVehicleEngineTuningValue (value, playerId));
	}

	public void setVehicleSuspensionTuningValue (int value, Player aPlayer, object target)
	{
		string playerId = aPlayer.Id;
		Request ("setVehicleSuspensionTuningValue", target, c => c.setVehicleSuspensionTuningValue (value, playerId));
	}

	public void SearchPlayer (string username, object target)
	{
		Request ("searchPlayer", target, c => c.searchPlayer (username));
	}

	public void AddFriend (string friendId, object target)
	{
		string playerId = LocalPlayerId ();
		Request ("addFriend", target, c => c.addFriend (playerId, friendId));
	}

	public void RemoveFriend (string friendId, object target)
	{
		string playerId = LocalPlayerId ();
		Request ("removeFriend", target, c => c.removeFriend (playerId, friendId));
	}

	public void GetSocialConnections (Player aPlayer, object target)
	{
		string playerId = aPlayer.Id;
		Request ("getSocialConnections", target, c => c.getSocialConnections (playerId));
	}

	public void GetLeaderboard (Player aPlayer, LeaderboardsScope scope, int count, int page, object target)
	{
		string playerId = aPlayer.Id;
		Request ("getLeaderboard", target, c => c.getLeaderboard (playerId, scope, count, page));
	}

	public void CreateChallengeAgainstPlayer (Player anOpponent, object target)
	{
		string playerId = LocalPlayerId ();
		string opponentId = anOpponent.Id;
		// Handlers receive "generateChallenge" as the method string, not this C# method's name.
		Request ("generateChallenge", target, c => c.generateChallenge (playerId, opponentId));
	}

	public void AcceptChallenge (Player aPlayer, Race aRace, object target)
	{
		string playerId = aPlayer.Id;
		string raceId = aRace.Id;
		Request ("acceptChallenge", target, c => c.acceptChallenge (playerId, raceId));
	}

	public void SubmitReplay (string playerId, string raceId, Replay aReplay, object target)
	{
		Request ("submitReplay", target, c => c.submitReplay (playerId, raceId, aReplay));
	}

	public void quitRace (string playerId, string raceId, object target)
	{
		Request ("quitRace", target, c => c.quitRace (playerId, raceId));
	}

	public void acceptNotification (string userId, string udid, string token, object target)
	{
		Request ("acceptNotification", target, c => c.acceptNotification (userId, udid, token));
	}

	public void refreshToken (string oldToken, string newToken, object target)
	{
		// Handlers see "refreshNotificationToken", which differs from this method's name.
		Request ("refreshNotificationToken", target, c => c.refreshNotificationToken (oldToken, newToken));
	}

	public void stopNotification (string token, object target)
	{
		Request ("stopNotification", target, c => c.stopNotification (token));
	}

	public void markNotificationsRead (string token, object target)
	{
		Request ("markNotificationsRead", target, c => c.markNotificationsRead (token));
	}

	public void GetConversionProductList (object target)
	{
		Request ("getConversionProductList", target, c => c.getConversionProductList ());
	}

	public void PurchaseConversionProduct (ConversionProduct aProduct, object target)
	{
		string playerId = LocalPlayerId ();
		Request ("purchaseCurrencyConversion", target, c => c.purchaseCurrencyConversion (playerId, aProduct));
	}

	public void GetInAppProductList (object target)
	{
		// This method string starts with a capital G, unlike the others, so a handler comparing
		// method strings must match that case.
		Request ("GetInAppProductList", target, c => c.GetInAppProductList ());
	}

	public void PurchasedInAppProduct (InAppProduct aProduct, object target)
	{
		string playerId = LocalPlayerId ();
		Request ("purchasedInAppProduct", target, c => c.purchasedInAppProduct (playerId, aProduct));
	}

	#endregion

	private string LocalPlayerId ()
	{
		// Throws NullReferenceException on the calling thread if GameData has no local player yet.
		return GameData.SharedData ().localPlayer.Id;
	}

	/// <summary>
	/// Runs the call on a worker thread with a new transport and client, so calls never share one,
	/// and queues its outcome for the main thread.
	/// </summary>
	private void Request<T> (string method, object target, Func<BelberenService.Client, T> call)
	{
		// Creating a GameObject needs Unity's main thread, so the first Request must come from it;
		// DontDestroyOnLoad keeps the dispatcher, and its queue, alive across scene loads.
		if (_dispatcher == null) {
			GameObject dispatcherObject = new GameObject ("ApiClientDispatcher");
			UnityEngine.Object.DontDestroyOnLoad (dispatcherObject);
			_dispatcher = dispatcherObject.AddComponent<ApiClientDispatcher> ();
		}
		// Copied into a local. Together with the static Deliver and DeliverException, this lets
		// the worker lambda run without touching this instance's fields.
		ApiClientDispatcher dispatcher = _dispatcher;
		// Read on the calling thread once per request, so a change to the configured endpoint
		// affects only later requests.
		string endpoint = new GameConfig ().GetApiEndpoint ();
		Task.Run (() => {
			ZEDTHttpClient transport = null;
			try {
				// Anything thrown from here on, including a malformed endpoint URI or a transport
				// failure, lands in the catch and reaches the target through DeliverException.
				transport = new ZEDTHttpClient (new Uri (endpoint), "DEBUG CLIENT");
				// typeof(T) is the call's declared result type, not the runtime type of result, so
				// the handler's first parameter is matched against T even when result is null or a
				// subclass.
				T result = call (new BelberenService.Client (new TBinaryProtocol (transport)));
				dispatcher.Enqueue (() => Deliver ("ApiRequestCallback", target, typeof(T), result, method));
			} catch (Exception ex) {
				// DeliverException starts from the runtime type of ex, so a handler written for a
				// base exception type still receives it.
				dispatcher.Enqueue (() => DeliverException (target, ex, method));
			} finally {
				if (transport != null) {
					// Runs after the outcome is queued, on success and failure alike; the queued
					// delegate holds only the result or the exception, not the transport.
					transport.Close ();
				}
			}
		});
	}

	/// <summary>
	/// Walks from the exception's own type up through its bases and stops after System.Exception:
	/// for a NotFoundException the tries are NotFoundException, then TException, then Exception.
	/// The first type with a matching handler wins, so a TException handler receives every Thrift
	/// exception not handled more precisely. A null or destroyed target ends the walk at the first
	/// step with no warning.
	/// </summary>
	private static void DeliverException (object target, Exception ex, string method)
	{
		for (Type type = ex.GetType (); type != null && typeof(Exception).IsAssignableFrom (type); type = type.BaseType) {
			if (Deliver ("ApiRequestException", target, type, ex, method, false)) {
				return;
			}
		}
		Debug.LogWarning ("No ApiRequestException handler on " + target + " for " + method + ": " + ex);
	}

	/// <summary>
	/// Returns true when the outcome is settled: the target is gone, or a handler ran, even if that
	/// handler threw. It returns false only when no method matches, which lets DeliverException try
	/// the next base type; logMissing is false there, so only one warning appears.
	/// </summary>
	private static bool Deliver (string handler, object target, Type argumentType, object argument, string method, bool logMissing = true)
	{
		// The second test catches Unity objects destroyed while the request ran, whose overloaded
		// == reports null even though the C# reference is not null; their outcomes are dropped
		// silently.
		if (target == null || (target is UnityEngine.Object && (UnityEngine.Object)target == null)) {
			return true;
		}
		// Searches public and non-public instance methods named handler with parameters
		// (argumentType, string), so a private handler declared on the target's own class is
		// found, but a private one declared on a base class is not.
		MethodInfo info = target.GetType ().GetMethod (handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { argumentType, typeof(string) }, null);
		if (info == null) {
			if (logMissing) {
				Debug.LogWarning ("No " + handler + "(" + argumentType.Name + ", string) on " + target + " for " + method);
			}
			return false;
		}
		// An exception thrown by the handler is logged with its own stack rather than the
		// reflection wrapper, and because it is caught, the dispatcher goes on to run the rest of
		// the queue.
		try {
			info.Invoke (target, new object[] { argument, method });
		} catch (TargetInvocationException ex) {
			Debug.LogException (ex.InnerException);
		}
		return true;
	}
}

/// <summary>
/// Hands the outcomes of ApiClient's calls to their targets from Update, on the main thread.
/// </summary>
public class ApiClientDispatcher : MonoBehaviour
{
	/// <summary>
	/// Filled from worker tasks and drained on the main thread, so it needs a thread-safe queue;
	/// outcomes run in the order their calls finished, not the order the requests were made.
	/// </summary>
	private ConcurrentQueue<Action> _outcomes = new ConcurrentQueue<Action> ();

	public void Enqueue (Action outcome)
	{
		_outcomes.Enqueue (outcome);
	}

	void Update ()
	{
		Action outcome;
		// Dequeues until the queue is empty, so outcomes queued while this loop runs are also
		// handled in the same frame.
		while (_outcomes.TryDequeue (out outcome)) {
			outcome ();
		}
	}
}

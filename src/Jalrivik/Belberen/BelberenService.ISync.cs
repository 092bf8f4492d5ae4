using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Jalrivik.Api;

namespace Jalrivik.Belberen
{
  /// <summary>
  ///*
  /// * Service for accessing Belberen data
  /// 
  /// </summary>
  public partial class BelberenService {
    /// <summary>
    /// Blocking calls. This extends the base Jalrivik service interface, so an implementer must
    /// also provide all of its methods.
    /// </summary>
    public interface ISync : Jalrivik.Api.JalrivikService.ISync {
      #region SYNC Methods

      
      /// <summary>
      /// * Get server configuration
      /// 
      /// </summary>
      /// <param name="request"></param>
      ConfigResponse getConfig(ConfigRequest request);
      
      /// <summary>
      /// * Login with username/password
      /// 
      /// </summary>
      /// <param name="email"></param>
      /// <param name="password"></param>
      LoginResponse login(string email, string password);

      /// <summary>
      /// Takes no credentials, unlike signup and login, yet returns the same LoginResponse.
      /// </summary>
      LoginResponse simpleSignup();
      
      /// <summary>
      /// * Create a new user with name/password 
      /// 
      /// </summary>
      /// <param name="email"></param>
      /// <param name="password"></param>
      LoginResponse signup(string email, string password);
      
      /// <summary>
      /// * Submits a race -- results recorded and race stats returned. Note: the value
      /// * returned is automatically a challenge -- not persisted until accepted.
      /// 
      /// </summary>
      /// <param name="replay"></param>
      Gameplay.Race submitReplay(string playerId, string raceId, Gameplay.Replay replay);
      
      /// <summary>
      /// * Quits a race.
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="raceId"></param>
      Gameplay.Race quitRace(string playerId, string raceId);
      
      /// <summary>
      /// * Full replays if the race associated is done and one associated player is a friend, empty otherwise
      /// 
      /// </summary>
      /// <param name="replayIds"></param>
      List<Gameplay.Replay> getReplays(List<string> replayIds);

      /// <summary>
      /// * Get list of connections sent or received
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      Player.SocialConnections getSocialConnections(string playerId);

      /// <summary>
      /// * Get a player given a player ID
      /// 
      /// </summary>
      /// <param name="playerId"></param>

      Player.Player getPlayer(string playerId);

      /// <summary>
      /// Friend calls return a PlayerConnectionState rather than a success flag.
      /// </summary>
      Player.PlayerConnectionState addFriend(string playerId, string friendId);
      Player.PlayerConnectionState removeFriend(string playerId, string friendId);
      Player.PlayerConnectionState blockFriend(string playerId, string friendId);

      /// <summary>
      /// * Gets the leaderboard by group (ie. friends, global)
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="scope"></param>
      /// <param name="count"></param>
      /// <param name="page"></param>
      List<Player.Player> getLeaderboard(string playerId, LeaderboardsScope scope, int count, int page);
      
      /// <summary>
      /// * Get all of a user's pending incoming challenges
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      List<Gameplay.Race> getPendingChallenges(string playerId);
      
      /// <summary>
      /// * Get all of a user's outgoing pending challenges
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="count"></param>
      List<Gameplay.Race> getOutgoingChallenges(string playerId, int count);

      /// <summary>
      /// * Get the challenge history of a user, up to a provided count (by date descending)
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="count"></param>
      List<Gameplay.Race> getChallengeHistory(string playerId, int count);
      
      /// <summary>
      /// * Automatch a player based on score, etc.
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      Gameplay.Race generateMatchedRace(string playerId);
      
      /// <summary>
      /// * Generate a race challenging a specific user
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="opponentId"></param>
      Gameplay.Race generateChallenge(string playerId, string opponentId);
      
      /// <summary>
      /// * Accepts a race -- returns details of race
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="raceId"></param>
      Gameplay.Race acceptChallenge(string playerId, string raceId);
      
      /// <summary>
      /// * Rejects a race - returns success
      /// 
      /// </summary>
      /// <param name="playerId"></param>
      /// <param name="raceId"></param>
      bool rejectChallenge(string playerId, string raceId);

      /// <summary>
      /// * Save the player info submitted for the logged in user
      /// 
      /// </summary>
      /// <param name="player"></param>
      Player.Player savePlayer(Player.Player player);

      /// <summary>
      /// * Search for players based on username or alias
      /// 
      /// </summary>
      /// <param name="username"></param>
      List<Player.Player> searchPlayer(string username);

      List<Item.Item> getItems(Item.ItemClass itemClass, string userId);

      ItemAwards getItemsUnlockedAtLevel(int level, string userId);
      ItemAwards getItemsUnlockedAtScore(int score, string userId);
      Item.ItemResponse purchaseItem(Item.Item item, string userId);
      Item.ItemResponse applyItem(Item.Item item, string userId);
      bool setActiveVehicle(string vehicleId, string userId);
      bool setVehicleEngineTuningValue(int tuningValue, string userId);
      bool setVehicleSuspensionTuningValue(int tuningValue, string userId);

      /// <summary>
      /// *  Sets and updates user/APNS info.  Returns true if successful. 
      /// * should only be called once during install, until a new APNS is recieved.
      /// 
      /// </summary>
      /// <param name="userId"></param>
      /// <param name="udid"></param>
      /// <param name="token"></param>
      bool acceptNotification(string userId, string udid, string token);

      /// <summary>
      /// * sets the isEnabled status to false for provides device token.
      /// 
      /// </summary>
      /// <param name="token"></param>
      bool stopNotification(string token);

      /// <summary>
      /// * updates users notification token, sets new token to isEnabled.
      /// 
      /// </summary>
      /// <param name="oldToken"></param>
      /// <param name="newToken"></param>
      bool refreshNotificationToken(string oldToken, string newToken);


      /// <summary>
      /// * sets lastNotificationCount to 0 with current device token.
      /// 
      /// </summary>
      /// <param name="token"></param>
      bool markNotificationsRead(string token);

      /// <summary>
      /// * change password for user returns true if successfull.
      /// 
      /// </summary>
      /// <param name="username"></param>
      /// <param name="oldPassword"></param>
      /// <param name="newPassword"></param>
      bool changePassword(string username, string oldPassword, string newPassword);

      /// <summary>
      /// * send email to the email address.
      /// 
      /// </summary>
      /// <param name="email"></param>
      bool recoverPassword(string email);

      /// <summary>
      /// * check is username exists, returns true if available
      /// 
      /// </summary>
      /// <param name="username"></param>
      bool verifyUsername(string username);

      /// <summary>
      /// * check is email exists, returns true if available
      /// 
      /// </summary>
      /// <param name="email"></param>
      bool verifyEmail(string email);

      /// <summary>
      /// Changing the email or the username both require the current password.
      /// </summary>
      bool changeEmail(string username, string password, string newEmail);

      bool changeUsername(string username, string password, string newUsername);

      string suggestUsername();

      List<InApp.ConversionProduct> getConversionProductList();

      /// <summary>
      /// Both purchase calls return a Player rather than a success flag.
      /// </summary>
      Player.Player purchaseCurrencyConversion(string userId, InApp.ConversionProduct product);

      List<InApp.InAppProduct> GetInAppProductList();

      Player.Player purchasedInAppProduct(string userId, InApp.InAppProduct product);
      #endregion
    }

  }
}

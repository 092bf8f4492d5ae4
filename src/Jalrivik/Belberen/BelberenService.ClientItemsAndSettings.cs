/*
 * Blocking Thrift client calls for the player, item, vehicle tuning, notification and account
 * operations, each split into a send_ half that writes a request and a recv_ half that reads the
 * reply. Every public call runs send_ then recv_ on the same client, so all of them share the
 * output protocol oprot_, the input protocol iprot_ and the seqid_ value stamped into each request
 * header. A send_ method opens a Call message named after the operation, fills the matching _args
 * struct, writes it, closes the message and flushes the transport. A recv_ method reads one
 * message from iprot_, turns a transport-level Exception message into a thrown
 * TApplicationException, and otherwise reads the matching _result struct, returning its success
 * value or throwing the first declared exception that is set. Because recv_ never compares the
 * reply's name or sequence id with the request, each send_ must be followed by its own recv_
 * before the next request is sent.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen
{
  public partial class BelberenService {
    public partial class Client : Jalrivik.Api.JalrivikService.Client, Jalrivik.Api.JalrivikService.ISync, Jalrivik.Belberen.BelberenService.ISync, Jalrivik.Belberen.BelberenService.Iface {
      /// <summary>
      /// Reads the reply to a savePlayer request already written by send_savePlayer and returns the
      /// player the server sent back, or throws the error the reply carries.
      /// </summary>
      public Jalrivik.Belberen.Player.Player recv_savePlayer()
      {
        // The header is read only for its Type; its name and sequence id are not checked, so this
        // must be the reply to the most recent request.
        TMessage msg = iprot_.ReadMessageBegin();
        // An Exception-typed message means the server failed outside the declared results, and its
        // body is a TApplicationException rather than a savePlayer_result.
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          // The message end is consumed before throwing so the input protocol sits past this reply
          // and a later call starts reading at a fresh message.
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.savePlayer_result result = new Jalrivik.Belberen.BelberenService.savePlayer_result();
        // Reading the struct sets the __isset flag of each field the reply actually contained;
        // fields left out keep their flag false.
        result.Read(iprot_);
        // The message is closed before any flag is inspected, so the stream is finished even when
        // one of the throws below fires.
        iprot_.ReadMessageEnd();
        // Success is checked before any exception slot, so if a reply carried both a success value
        // and ex1, the success value is returned and ex1 is ignored.
        if (result.__isset.success) {
          return result.Success;
        }
        // The declared exceptions are checked in slot order, so only the first one present is
        // thrown.
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        // Reached only when the reply carried no success value and no declared exception, which is
        // reported as a MissingResult application error instead of returning a default value.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "savePlayer failed: unknown result");
      }

      /// <summary>
      /// Blocking search: sends the username and waits on the same connection for the list of
      /// matching players, returning it as read from the reply.
      /// </summary>
      public System.Collections.Generic.List<Jalrivik.Belberen.Player.Player> searchPlayer(string username)
      {
        send_searchPlayer(username);
        return recv_searchPlayer();
      }

      /// <summary>
      /// Writes one searchPlayer call message; nothing is read here, so the caller must follow with
      /// recv_searchPlayer before issuing another request.
      /// </summary>
      public void send_searchPlayer(string username)
      {
        // The header carries the current seqid_; this method only reads that value and leaves it
        // unchanged.
        oprot_.WriteMessageBegin(new TMessage("searchPlayer", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.searchPlayer_args args = new Jalrivik.Belberen.BelberenService.searchPlayer_args();
        args.Username = username;
        // The args struct serializes itself onto oprot_, so the wire layout of username is decided
        // by searchPlayer_args, not by this method.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes any buffered bytes to the transport; without it the server might never
        // see the request while recv_ waits for a reply.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Same reply handling as the other recv_ methods: application exception first, then success,
      /// then ex1 and ex2, then MissingResult.
      /// </summary>
      public System.Collections.Generic.List<Jalrivik.Belberen.Player.Player> recv_searchPlayer()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.searchPlayer_result result = new Jalrivik.Belberen.BelberenService.searchPlayer_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // A reply whose success field is present is returned as read, whatever list it holds.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "searchPlayer failed: unknown result");
      }

      /// <summary>
      /// Blocking call that asks for the items of one ItemClass for the given user and returns the
      /// list from the reply.
      /// </summary>
      public List<Jalrivik.Belberen.Item.Item> getItems(Jalrivik.Belberen.Item.ItemClass itemClass, string userId)
      {
        send_getItems(itemClass, userId);
        return recv_getItems();
      }

      /// <summary>
      /// Both arguments are copied into the args struct before Write, which reads them from the
      /// struct when serializing.
      /// </summary>
      public void send_getItems(Jalrivik.Belberen.Item.ItemClass itemClass, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("getItems", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.getItems_args args = new Jalrivik.Belberen.BelberenService.getItems_args();
        args.ItemClass = itemClass;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the getItems reply; two declared exceptions, ex1 then ex2, are possible besides the
      /// success list.
      /// </summary>
      public List<Jalrivik.Belberen.Item.Item> recv_getItems()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.getItems_result result = new Jalrivik.Belberen.BelberenService.getItems_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          // The list is handed back as the result struct holds it; this method does no filtering
          // or copying.
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        // No success and no declared exception in the reply yields MissingResult carrying the
        // getItems name in its message.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getItems failed: unknown result");
      }

      /// <summary>
      /// Blocking call for the ItemAwards tied to a level for one user: sends level and userId,
      /// then waits for the reply.
      /// </summary>
      public Jalrivik.Belberen.ItemAwards getItemsUnlockedAtLevel(int level, string userId)
      {
        send_getItemsUnlockedAtLevel(level, userId);
        return recv_getItemsUnlockedAtLevel();
      }

      /// <summary>
      /// The int level is stored in the args struct as given; any range checking of the value is
      /// left to the server.
      /// </summary>
      public void send_getItemsUnlockedAtLevel(int level, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("getItemsUnlockedAtLevel", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.getItemsUnlockedAtLevel_args args = new Jalrivik.Belberen.BelberenService.getItemsUnlockedAtLevel_args();
        args.Level = level;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the getItemsUnlockedAtLevel reply, returning the ItemAwards on success or throwing
      /// ex1 or ex2 in that order of preference.
      /// </summary>
      public Jalrivik.Belberen.ItemAwards recv_getItemsUnlockedAtLevel()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.getItemsUnlockedAtLevel_result result = new Jalrivik.Belberen.BelberenService.getItemsUnlockedAtLevel_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getItemsUnlockedAtLevel failed: unknown result");
      }

      /// <summary>
      /// Blocking call for the ItemAwards tied to a score for one user, mirroring
      /// getItemsUnlockedAtLevel with score in place of level.
      /// </summary>
      public Jalrivik.Belberen.ItemAwards getItemsUnlockedAtScore(int score, string userId)
      {
        send_getItemsUnlockedAtScore(score, userId);
        return recv_getItemsUnlockedAtScore();
      }

      /// <summary>
      /// Sends score and userId as one getItemsUnlockedAtScore call message and flushes it.
      /// </summary>
      public void send_getItemsUnlockedAtScore(int score, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("getItemsUnlockedAtScore", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.getItemsUnlockedAtScore_args args = new Jalrivik.Belberen.BelberenService.getItemsUnlockedAtScore_args();
        args.Score = score;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the getItemsUnlockedAtScore reply with the same check order: application exception,
      /// success, ex1, ex2, then MissingResult.
      /// </summary>
      public Jalrivik.Belberen.ItemAwards recv_getItemsUnlockedAtScore()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.getItemsUnlockedAtScore_result result = new Jalrivik.Belberen.BelberenService.getItemsUnlockedAtScore_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getItemsUnlockedAtScore failed: unknown result");
      }

      /// <summary>
      /// Blocking purchase: sends the item and user id, then returns the ItemResponse from the
      /// reply or throws one of six declared exceptions.
      /// </summary>
      public Jalrivik.Belberen.Item.ItemResponse purchaseItem(Jalrivik.Belberen.Item.Item item, string userId)
      {
        send_purchaseItem(item, userId);
        return recv_purchaseItem();
      }

      /// <summary>
      /// The whole Item struct is placed in the args and serialized by purchaseItem_args, so every
      /// field it writes goes over the wire.
      /// </summary>
      public void send_purchaseItem(Jalrivik.Belberen.Item.Item item, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("purchaseItem", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.purchaseItem_args args = new Jalrivik.Belberen.BelberenService.purchaseItem_args();
        args.Item = item;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Unlike most calls here, the purchase reply has six exception slots, ex1 through ex6, and
      /// they are tried in that order after success.
      /// </summary>
      public Jalrivik.Belberen.Item.ItemResponse recv_purchaseItem()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.purchaseItem_result result = new Jalrivik.Belberen.BelberenService.purchaseItem_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        // For example, a reply with ex2 and ex4 both set throws ex2, because the checks stop at
        // the first set flag.
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        if (result.__isset.ex5) {
          throw result.Ex5;
        }
        if (result.__isset.ex6) {
          throw result.Ex6;
        }
        // Only a reply with no success value and none of the six exception slots set reaches this
        // MissingResult error.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "purchaseItem failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends an item and user id to be applied and returns the ItemResponse
      /// from the reply.
      /// </summary>
      public Jalrivik.Belberen.Item.ItemResponse applyItem(Jalrivik.Belberen.Item.Item item, string userId)
      {
        send_applyItem(item, userId);
        return recv_applyItem();
      }

      /// <summary>
      /// Writes one applyItem call with the item and user id and flushes it so the reply can be
      /// awaited.
      /// </summary>
      public void send_applyItem(Jalrivik.Belberen.Item.Item item, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("applyItem", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.applyItem_args args = new Jalrivik.Belberen.BelberenService.applyItem_args();
        args.Item = item;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The applyItem reply declares five exception slots, checked ex1 through ex5 after the
      /// success value.
      /// </summary>
      public Jalrivik.Belberen.Item.ItemResponse recv_applyItem()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.applyItem_result result = new Jalrivik.Belberen.BelberenService.applyItem_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        if (result.__isset.ex4) {
          throw result.Ex4;
        }
        if (result.__isset.ex5) {
          throw result.Ex5;
        }
        // With no success value and none of ex1 to ex5 set, the call fails with MissingResult.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "applyItem failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends a vehicle id and user id and returns the bool from the reply.
      /// </summary>
      public bool setActiveVehicle(string vehicleId, string userId)
      {
        send_setActiveVehicle(vehicleId, userId);
        return recv_setActiveVehicle();
      }

      /// <summary>
      /// Both ids are strings placed in setActiveVehicle_args before it is written and the
      /// transport flushed.
      /// </summary>
      public void send_setActiveVehicle(string vehicleId, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("setActiveVehicle", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.setActiveVehicle_args args = new Jalrivik.Belberen.BelberenService.setActiveVehicle_args();
        args.VehicleId = vehicleId;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the setActiveVehicle reply, which has three declared exception slots after the
      /// success value.
      /// </summary>
      public bool recv_setActiveVehicle()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.setActiveVehicle_result result = new Jalrivik.Belberen.BelberenService.setActiveVehicle_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The success flag, not the bool itself, decides this branch: a reply carrying false with
        // the flag set returns false, while a reply with no success field falls through to the
        // exception checks.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        // Reached when neither the bool nor ex1, ex2 or ex3 was present in the reply.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "setActiveVehicle failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends an int engine tuning value for a user and returns the reply's
      /// bool.
      /// </summary>
      public bool setVehicleEngineTuningValue(int tuningValue, string userId)
      {
        send_setVehicleEngineTuningValue(tuningValue, userId);
        return recv_setVehicleEngineTuningValue();
      }

      /// <summary>
      /// The tuning value is passed through unchanged; this client imposes no range on it.
      /// </summary>
      public void send_setVehicleEngineTuningValue(int tuningValue, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("setVehicleEngineTuningValue", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.setVehicleEngineTuningValue_args args = new Jalrivik.Belberen.BelberenService.setVehicleEngineTuningValue_args();
        args.TuningValue = tuningValue;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the engine tuning reply: application exception, then success, then ex1 to ex3, then
      /// MissingResult.
      /// </summary>
      public bool recv_setVehicleEngineTuningValue()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.setVehicleEngineTuningValue_result result = new Jalrivik.Belberen.BelberenService.setVehicleEngineTuningValue_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "setVehicleEngineTuningValue failed: unknown result");
      }

      /// <summary>
      /// Blocking call for the suspension tuning value, shaped the same as
      /// setVehicleEngineTuningValue but under its own operation name.
      /// </summary>
      public bool setVehicleSuspensionTuningValue(int tuningValue, string userId)
      {
        send_setVehicleSuspensionTuningValue(tuningValue, userId);
        return recv_setVehicleSuspensionTuningValue();
      }

      /// <summary>
      /// Only the message name and args type differ from the engine tuning send; the server tells
      /// the two calls apart by that name.
      /// </summary>
      public void send_setVehicleSuspensionTuningValue(int tuningValue, string userId)
      {
        oprot_.WriteMessageBegin(new TMessage("setVehicleSuspensionTuningValue", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.setVehicleSuspensionTuningValue_args args = new Jalrivik.Belberen.BelberenService.setVehicleSuspensionTuningValue_args();
        args.TuningValue = tuningValue;
        args.UserId = userId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the suspension tuning reply with three exception slots after the bool success value.
      /// </summary>
      public bool recv_setVehicleSuspensionTuningValue()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.setVehicleSuspensionTuningValue_result result = new Jalrivik.Belberen.BelberenService.setVehicleSuspensionTuningValue_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "setVehicleSuspensionTuningValue failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends userId, udid and token together and returns the reply's bool.
      /// </summary>
      public bool acceptNotification(string userId, string udid, string token)
      {
        send_acceptNotification(userId, udid, token);
        return recv_acceptNotification();
      }

      /// <summary>
      /// All three strings are set on the args struct before Write, so the order of these
      /// assignments has no effect on what is sent.
      /// </summary>
      public void send_acceptNotification(string userId, string udid, string token)
      {
        oprot_.WriteMessageBegin(new TMessage("acceptNotification", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.acceptNotification_args args = new Jalrivik.Belberen.BelberenService.acceptNotification_args();
        args.UserId = userId;
        args.Udid = udid;
        args.Token = token;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the acceptNotification reply; a success flag yields the bool, otherwise ex1 or ex2
      /// is thrown, otherwise MissingResult.
      /// </summary>
      public bool recv_acceptNotification()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.acceptNotification_result result = new Jalrivik.Belberen.BelberenService.acceptNotification_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "acceptNotification failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends a single token and returns the bool from the reply.
      /// </summary>
      public bool stopNotification(string token)
      {
        send_stopNotification(token);
        return recv_stopNotification();
      }

      /// <summary>
      /// The request body holds only the token; no user id is sent with this call.
      /// </summary>
      public void send_stopNotification(string token)
      {
        oprot_.WriteMessageBegin(new TMessage("stopNotification", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.stopNotification_args args = new Jalrivik.Belberen.BelberenService.stopNotification_args();
        args.Token = token;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the stopNotification reply using the two-exception pattern: success, ex1, ex2, then
      /// MissingResult.
      /// </summary>
      public bool recv_stopNotification()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.stopNotification_result result = new Jalrivik.Belberen.BelberenService.stopNotification_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "stopNotification failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends an old and a new token in one request and returns the reply's
      /// bool.
      /// </summary>
      public bool refreshNotificationToken(string oldToken, string newToken)
      {
        send_refreshNotificationToken(oldToken, newToken);
        return recv_refreshNotificationToken();
      }

      /// <summary>
      /// Both tokens go in one args struct, so the server receives the pair in a single message.
      /// </summary>
      public void send_refreshNotificationToken(string oldToken, string newToken)
      {
        oprot_.WriteMessageBegin(new TMessage("refreshNotificationToken", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.refreshNotificationToken_args args = new Jalrivik.Belberen.BelberenService.refreshNotificationToken_args();
        args.OldToken = oldToken;
        args.NewToken = newToken;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the refreshNotificationToken reply with the same success, ex1, ex2 order.
      /// </summary>
      public bool recv_refreshNotificationToken()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.refreshNotificationToken_result result = new Jalrivik.Belberen.BelberenService.refreshNotificationToken_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "refreshNotificationToken failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends a token and returns the bool from the reply.
      /// </summary>
      public bool markNotificationsRead(string token)
      {
        send_markNotificationsRead(token);
        return recv_markNotificationsRead();
      }

      /// <summary>
      /// Writes one markNotificationsRead call holding just the token, then flushes.
      /// </summary>
      public void send_markNotificationsRead(string token)
      {
        oprot_.WriteMessageBegin(new TMessage("markNotificationsRead", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.markNotificationsRead_args args = new Jalrivik.Belberen.BelberenService.markNotificationsRead_args();
        args.Token = token;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the markNotificationsRead reply; a missing success value with no exception set ends
      /// in MissingResult.
      /// </summary>
      public bool recv_markNotificationsRead()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.markNotificationsRead_result result = new Jalrivik.Belberen.BelberenService.markNotificationsRead_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "markNotificationsRead failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends username, old and new password together and returns the bool from
      /// the reply.
      /// </summary>
      public bool changePassword(string username, string oldPassword, string newPassword)
      {
        send_changePassword(username, oldPassword, newPassword);
        return recv_changePassword();
      }

      /// <summary>
      /// The three strings are stored in changePassword_args exactly as passed and serialized by
      /// that struct.
      /// </summary>
      public void send_changePassword(string username, string oldPassword, string newPassword)
      {
        oprot_.WriteMessageBegin(new TMessage("changePassword", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.changePassword_args args = new Jalrivik.Belberen.BelberenService.changePassword_args();
        args.Username = username;
        args.OldPassword = oldPassword;
        args.NewPassword = newPassword;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the changePassword reply, which has three declared exception slots checked in order
      /// after success.
      /// </summary>
      public bool recv_changePassword()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.changePassword_result result = new Jalrivik.Belberen.BelberenService.changePassword_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "changePassword failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends an email string and returns the reply's bool.
      /// </summary>
      public bool recoverPassword(string email)
      {
        send_recoverPassword(email);
        return recv_recoverPassword();
      }

      /// <summary>
      /// The request carries only the email field.
      /// </summary>
      public void send_recoverPassword(string email)
      {
        oprot_.WriteMessageBegin(new TMessage("recoverPassword", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.recoverPassword_args args = new Jalrivik.Belberen.BelberenService.recoverPassword_args();
        args.Email = email;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the recoverPassword reply: application exception, success, ex1, ex2, then
      /// MissingResult.
      /// </summary>
      public bool recv_recoverPassword()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.recoverPassword_result result = new Jalrivik.Belberen.BelberenService.recoverPassword_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "recoverPassword failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends a username and returns the bool from the reply.
      /// </summary>
      public bool verifyUsername(string username)
      {
        send_verifyUsername(username);
        return recv_verifyUsername();
      }

      /// <summary>
      /// Writes one verifyUsername call holding only the username and flushes it.
      /// </summary>
      public void send_verifyUsername(string username)
      {
        oprot_.WriteMessageBegin(new TMessage("verifyUsername", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.verifyUsername_args args = new Jalrivik.Belberen.BelberenService.verifyUsername_args();
        args.Username = username;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the verifyUsername reply; the bool is returned only when its success flag is set.
      /// </summary>
      public bool recv_verifyUsername()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.verifyUsername_result result = new Jalrivik.Belberen.BelberenService.verifyUsername_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "verifyUsername failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends an email and returns the bool from the reply.
      /// </summary>
      public bool verifyEmail(string email)
      {
        send_verifyEmail(email);
        return recv_verifyEmail();
      }

      /// <summary>
      /// Writes one verifyEmail call holding only the email and flushes it.
      /// </summary>
      public void send_verifyEmail(string email)
      {
        oprot_.WriteMessageBegin(new TMessage("verifyEmail", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.verifyEmail_args args = new Jalrivik.Belberen.BelberenService.verifyEmail_args();
        args.Email = email;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the verifyEmail reply with the two-exception check order.
      /// </summary>
      public bool recv_verifyEmail()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.verifyEmail_result result = new Jalrivik.Belberen.BelberenService.verifyEmail_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "verifyEmail failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends username, password and the new email together and returns the
      /// reply's bool.
      /// </summary>
      public bool changeEmail(string username, string password, string newEmail)
      {
        send_changeEmail(username, password, newEmail);
        return recv_changeEmail();
      }

      /// <summary>
      /// All three strings go into one changeEmail_args struct and leave in a single message.
      /// </summary>
      public void send_changeEmail(string username, string password, string newEmail)
      {
        oprot_.WriteMessageBegin(new TMessage("changeEmail", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.changeEmail_args args = new Jalrivik.Belberen.BelberenService.changeEmail_args();
        args.Username = username;
        args.Password = password;
        args.NewEmail = newEmail;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the changeEmail reply, checking success and then three exception slots in order.
      /// </summary>
      public bool recv_changeEmail()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.changeEmail_result result = new Jalrivik.Belberen.BelberenService.changeEmail_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "changeEmail failed: unknown result");
      }

      /// <summary>
      /// Blocking call that sends username, password and the new username together and returns the
      /// reply's bool.
      /// </summary>
      public bool changeUsername(string username, string password, string newUsername)
      {
        send_changeUsername(username, password, newUsername);
        return recv_changeUsername();
      }

      /// <summary>
      /// Same layout as changeEmail except the third field is the new username and the message name
      /// differs.
      /// </summary>
      public void send_changeUsername(string username, string password, string newUsername)
      {
        oprot_.WriteMessageBegin(new TMessage("changeUsername", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.changeUsername_args args = new Jalrivik.Belberen.BelberenService.changeUsername_args();
        args.Username = username;
        args.Password = password;
        args.NewUsername = newUsername;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the changeUsername reply, checking success and then ex1 to ex3.
      /// </summary>
      public bool recv_changeUsername()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.changeUsername_result result = new Jalrivik.Belberen.BelberenService.changeUsername_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        if (result.__isset.ex3) {
          throw result.Ex3;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "changeUsername failed: unknown result");
      }

      /// <summary>
      /// Blocking call with no arguments that returns the string from the reply.
      /// </summary>
      public string suggestUsername()
      {
        send_suggestUsername();
        return recv_suggestUsername();
      }

      /// <summary>
      /// Even with no parameters an args struct is written, so the call body has the same shape as
      /// every other request.
      /// </summary>
      public void send_suggestUsername()
      {
        oprot_.WriteMessageBegin(new TMessage("suggestUsername", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.suggestUsername_args args = new Jalrivik.Belberen.BelberenService.suggestUsername_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the suggestUsername reply; the string is returned only when the success flag is set,
      /// otherwise ex1, ex2 or MissingResult applies.
      /// </summary>
      public string recv_suggestUsername()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Jalrivik.Belberen.BelberenService.suggestUsername_result result = new Jalrivik.Belberen.BelberenService.suggestUsername_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "suggestUsername failed: unknown result");
      }

      /// <summary>
      /// Blocking call with no arguments that writes the request and then reads the list of
      /// conversion products from the reply on the same connection.
      /// </summary>
      public System.Collections.Generic.List<Jalrivik.Belberen.InApp.ConversionProduct> getConversionProductList()
      {
        send_getConversionProductList();
        return recv_getConversionProductList();
      }

      /// <summary>
      /// Writes a getConversionProductList call with an empty args struct and flushes it; the reply
      /// must be read before another request goes out.
      /// </summary>
      public void send_getConversionProductList()
      {
        oprot_.WriteMessageBegin(new TMessage("getConversionProductList", TMessageType.Call, seqid_));
        Jalrivik.Belberen.BelberenService.getConversionProductList_args args = new Jalrivik.Belberen.BelberenService.getConversionProductList_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
    }
  }
}

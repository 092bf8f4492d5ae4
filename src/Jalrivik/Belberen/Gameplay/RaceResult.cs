/*
 * Holds one entry of a race's results list: a nested Player and Replay, a 64-bit race time and
 * four 32-bit amounts. It is serialized through a Thrift TProtocol. Property setters raise __isset
 * flags that gate both Write and ToString, and Read assigns through those setters. The nested
 * Player and Replay are decoded and encoded by their own Read and Write methods. Race.Read creates
 * one RaceResult per list element and calls Read on it, and Race.Write calls Write on each.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Gameplay
{
  [Serializable]
  public partial class RaceResult : TBase
  {
    private global::Jalrivik.Belberen.Player.Player _player;
    private global::Jalrivik.Belberen.Gameplay.Replay _replay;
    /// <summary>
    /// RaceTime is the only 64-bit field here. It must arrive as I64; an I32 on field 3 is skipped
    /// rather than widened.
    /// </summary>
    private long _raceTime;
    private int _deltaScore;
    private int _deltaReputation;
    private int _awardedSoftCurrency;
    private int _awardedHardCurrency;

    public global::Jalrivik.Belberen.Player.Player Player
    {
      get
      {
        return _player;
      }
      set
      {
        __isset.player = true;
        this._player = value;
      }
    }

    public global::Jalrivik.Belberen.Gameplay.Replay Replay
    {
      get
      {
        return _replay;
      }
      set
      {
        __isset.replay = true;
        this._replay = value;
      }
    }

    public long RaceTime
    {
      get
      {
        return _raceTime;
      }
      set
      {
        __isset.raceTime = true;
        this._raceTime = value;
      }
    }

    public int DeltaScore
    {
      get
      {
        return _deltaScore;
      }
      set
      {
        __isset.deltaScore = true;
        this._deltaScore = value;
      }
    }

    public int DeltaReputation
    {
      get
      {
        return _deltaReputation;
      }
      set
      {
        __isset.deltaReputation = true;
        this._deltaReputation = value;
      }
    }

    public int AwardedSoftCurrency
    {
      get
      {
        return _awardedSoftCurrency;
      }
      set
      {
        __isset.awardedSoftCurrency = true;
        this._awardedSoftCurrency = value;
      }
    }

    public int AwardedHardCurrency
    {
      get
      {
        return _awardedHardCurrency;
      }
      set
      {
        __isset.awardedHardCurrency = true;
        this._awardedHardCurrency = value;
      }
    }


    /// <summary>
    /// Read does not reset these flags, so an instance decoded twice keeps flags and values from
    /// the first input for any field the second one lacks.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool player;
      public bool replay;
      public bool raceTime;
      public bool deltaScore;
      public bool deltaReputation;
      public bool awardedSoftCurrency;
      public bool awardedHardCurrency;
    }

    public RaceResult() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                // Each decode allocates a new Player before reading, so a repeated field 1
                // replaces the earlier object instead of merging into it.
                Player = new global::Jalrivik.Belberen.Player.Player();
                Player.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                // Replay follows the same pattern: a fresh object per occurrence, filled by its
                // own Read from the current protocol position.
                Replay = new global::Jalrivik.Belberen.Gameplay.Replay();
                Replay.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I64) {
                RaceTime = iprot.ReadI64();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                DeltaScore = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                DeltaReputation = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                AwardedSoftCurrency = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.I32) {
                AwardedHardCurrency = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("RaceResult");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Struct fields require a non-null object as well as the flag. Their bytes come entirely
        // from the nested Write between WriteFieldBegin and WriteFieldEnd.
        if (Player != null && __isset.player) {
          field.Name = "player";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Player.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Replay != null && __isset.replay) {
          field.Name = "replay";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Replay.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Numeric fields depend on the flag alone. A result whose deltas or currencies were never
        // assigned omits those fields rather than sending zeros.
        if (__isset.raceTime) {
          field.Name = "raceTime";
          field.Type = TType.I64;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI64(RaceTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.deltaScore) {
          field.Name = "deltaScore";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DeltaScore);
          oprot.WriteFieldEnd();
        }
        if (__isset.deltaReputation) {
          field.Name = "deltaReputation";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DeltaReputation);
          oprot.WriteFieldEnd();
        }
        if (__isset.awardedSoftCurrency) {
          field.Name = "awardedSoftCurrency";
          field.Type = TType.I32;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AwardedSoftCurrency);
          oprot.WriteFieldEnd();
        }
        if (__isset.awardedHardCurrency) {
          field.Name = "awardedHardCurrency";
          field.Type = TType.I32;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(AwardedHardCurrency);
          oprot.WriteFieldEnd();
        }
        // Ends this struct so the list loop in the enclosing Race can move on to the next element.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Nested objects print through their own ToString. With only RaceTime = 61234 and DeltaScore =
    /// -5 set, the text is "RaceResult(RaceTime: 61234, DeltaScore: -5)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaceResult(");
      bool __first = true;
      if (Player != null && __isset.player) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Player: ");
        __sb.Append(Player== null ? "<null>" : Player.ToString());
      }
      if (Replay != null && __isset.replay) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Replay: ");
        __sb.Append(Replay== null ? "<null>" : Replay.ToString());
      }
      if (__isset.raceTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTime: ");
        __sb.Append(RaceTime);
      }
      if (__isset.deltaScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeltaScore: ");
        __sb.Append(DeltaScore);
      }
      if (__isset.deltaReputation) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeltaReputation: ");
        __sb.Append(DeltaReputation);
      }
      if (__isset.awardedSoftCurrency) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AwardedSoftCurrency: ");
        __sb.Append(AwardedSoftCurrency);
      }
      if (__isset.awardedHardCurrency) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AwardedHardCurrency: ");
        __sb.Append(AwardedHardCurrency);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

/*
 * Carries five 32-bit integers (IDs 1 to 5), one double (ID 6) and three nested sprite structs
 * (IDs 7 to 9) as a Thrift struct of nine optional fields. The setters flag each field in __isset.
 * Write sends flagged numbers whatever their value, and flagged sprites only when non-null, in ID
 * order. Read dispatches by ID and wire type. ToString lists exactly the fields Write would send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Belberen.Player
{
  [Serializable]
  public partial class PlayerStats : TBase
  {
    /// <summary>
    /// Level, Score, ScoreTier, RaceCount and WinCount are independent ints. This class stores
    /// whatever values it is given and keeps no relation between them.
    /// </summary>
    private int _level;
    private int _score;
    private int _scoreTier;
    private int _raceCount;
    private int _winCount;
    /// <summary>
    /// Carried as a Thrift double in field 6. The only accepted wire type is Double, so a value
    /// sent as I32 is skipped rather than converted.
    /// </summary>
    private double _reputationLevelUpProgress;
    /// <summary>
    /// Three separate sprite fields. Read creates a distinct object for each, so after a read,
    /// changing one never affects the others.
    /// </summary>
    private global::Jalrivik.Belberen.Common.SpriteResource _inGameBandanaSprite;
    private global::Jalrivik.Belberen.Common.SpriteResource _poseBandanaSprite;
    private global::Jalrivik.Belberen.Common.SpriteResource _vehicleFlagSprite;

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public int Score
    {
      get
      {
        return _score;
      }
      set
      {
        __isset.score = true;
        this._score = value;
      }
    }

    public int ScoreTier
    {
      get
      {
        return _scoreTier;
      }
      set
      {
        __isset.scoreTier = true;
        this._scoreTier = value;
      }
    }

    public int RaceCount
    {
      get
      {
        return _raceCount;
      }
      set
      {
        __isset.raceCount = true;
        this._raceCount = value;
      }
    }

    public int WinCount
    {
      get
      {
        return _winCount;
      }
      set
      {
        __isset.winCount = true;
        this._winCount = value;
      }
    }

    public double ReputationLevelUpProgress
    {
      get
      {
        return _reputationLevelUpProgress;
      }
      set
      {
        __isset.reputationLevelUpProgress = true;
        this._reputationLevelUpProgress = value;
      }
    }

    public global::Jalrivik.Belberen.Common.SpriteResource InGameBandanaSprite
    {
      get
      {
        return _inGameBandanaSprite;
      }
      set
      {
        __isset.inGameBandanaSprite = true;
        this._inGameBandanaSprite = value;
      }
    }

    public global::Jalrivik.Belberen.Common.SpriteResource PoseBandanaSprite
    {
      get
      {
        return _poseBandanaSprite;
      }
      set
      {
        __isset.poseBandanaSprite = true;
        this._poseBandanaSprite = value;
      }
    }

    public global::Jalrivik.Belberen.Common.SpriteResource VehicleFlagSprite
    {
      get
      {
        return _vehicleFlagSprite;
      }
      set
      {
        __isset.vehicleFlagSprite = true;
        this._vehicleFlagSprite = value;
      }
    }


    /// <summary>
    /// The six numeric flags are the only presence test for those fields, so a Level set to 0 is
    /// written and an unset one is not. The three sprite flags also need a non-null value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool level;
      public bool score;
      public bool scoreTier;
      public bool raceCount;
      public bool winCount;
      public bool reputationLevelUpProgress;
      public bool inGameBandanaSprite;
      public bool poseBandanaSprite;
      public bool vehicleFlagSprite;
    }

    public PlayerStats() {
    }

    /// <summary>
    /// Type mismatches are skipped field by field. For example, a Level sent as Double is skipped,
    /// Level and its flag stay as they were, and the rest of the struct still reads.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One depth level for this struct; each sprite read adds one more inside it.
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
          // The ID, not the wire order, picks the property, and a repeated ID overwrites the
          // earlier value.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.I32) {
                Level = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Score = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                ScoreTier = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                RaceCount = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                WinCount = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Double) {
                ReputationLevelUpProgress = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                // The sprite is assigned before its Read runs. If that nested read throws, the
                // property already points at a partly filled object and its flag is set.
                InGameBandanaSprite = new global::Jalrivik.Belberen.Common.SpriteResource();
                InGameBandanaSprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct) {
                PoseBandanaSprite = new global::Jalrivik.Belberen.Common.SpriteResource();
                PoseBandanaSprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                VehicleFlagSprite = new global::Jalrivik.Belberen.Common.SpriteResource();
                VehicleFlagSprite.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called after every field, skipped ones included, so each ReadFieldBegin stays paired
          // with an end call.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Example: a fresh PlayerStats with only Level = 3 and VehicleFlagSprite set writes field 1
    /// (I32 3), then field 9, then Stop. Fields 2 to 8 are omitted.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("PlayerStats");
        oprot.WriteStructBegin(struc);
        // The same TField object is refilled for each of the nine blocks.
        TField field = new TField();
        if (__isset.level) {
          field.Name = "level";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Level);
          oprot.WriteFieldEnd();
        }
        if (__isset.score) {
          field.Name = "score";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Score);
          oprot.WriteFieldEnd();
        }
        if (__isset.scoreTier) {
          field.Name = "scoreTier";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ScoreTier);
          oprot.WriteFieldEnd();
        }
        if (__isset.raceCount) {
          field.Name = "raceCount";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RaceCount);
          oprot.WriteFieldEnd();
        }
        if (__isset.winCount) {
          field.Name = "winCount";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(WinCount);
          oprot.WriteFieldEnd();
        }
        if (__isset.reputationLevelUpProgress) {
          field.Name = "reputationLevelUpProgress";
          field.Type = TType.Double;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(ReputationLevelUpProgress);
          oprot.WriteFieldEnd();
        }
        // Sprites need both the flag and a non-null value. Assigning null to VehicleFlagSprite
        // sets its flag, but field 9 is still left out.
        if (InGameBandanaSprite != null && __isset.inGameBandanaSprite) {
          field.Name = "inGameBandanaSprite";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          InGameBandanaSprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (PoseBandanaSprite != null && __isset.poseBandanaSprite) {
          field.Name = "poseBandanaSprite";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          PoseBandanaSprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (VehicleFlagSprite != null && __isset.vehicleFlagSprite) {
          field.Name = "vehicleFlagSprite";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          VehicleFlagSprite.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Ends the field list; the reading loop stops on this marker.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        // Keeps the depth count balanced even if a sprite's Write throws.
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      // Example: Level = 3 and WinCount = 1 give "PlayerStats(Level: 3, WinCount: 1)".
      StringBuilder __sb = new StringBuilder("PlayerStats(");
      bool __first = true;
      if (__isset.level) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Level: ");
        __sb.Append(Level);
      }
      if (__isset.score) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Score: ");
        __sb.Append(Score);
      }
      if (__isset.scoreTier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ScoreTier: ");
        __sb.Append(ScoreTier);
      }
      if (__isset.raceCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceCount: ");
        __sb.Append(RaceCount);
      }
      if (__isset.winCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WinCount: ");
        __sb.Append(WinCount);
      }
      if (__isset.reputationLevelUpProgress) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReputationLevelUpProgress: ");
        // StringBuilder formats the double with the current culture, so 0.75 may print as 0,75
        // where the culture uses a decimal comma.
        __sb.Append(ReputationLevelUpProgress);
      }
      if (InGameBandanaSprite != null && __isset.inGameBandanaSprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InGameBandanaSprite: ");
        __sb.Append(InGameBandanaSprite== null ? "<null>" : InGameBandanaSprite.ToString());
      }
      if (PoseBandanaSprite != null && __isset.poseBandanaSprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PoseBandanaSprite: ");
        __sb.Append(PoseBandanaSprite== null ? "<null>" : PoseBandanaSprite.ToString());
      }
      if (VehicleFlagSprite != null && __isset.vehicleFlagSprite) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VehicleFlagSprite: ");
        __sb.Append(VehicleFlagSprite== null ? "<null>" : VehicleFlagSprite.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

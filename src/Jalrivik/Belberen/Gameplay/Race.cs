/*
 * Holds data about one race: two identifiers, a race type and challenge state stored as enums, a
 * nested Track, a list of RaceResult entries, a message and two flags. It serializes this data
 * through a Thrift TProtocol. Setters raise the matching __isset flag, and Read assigns through
 * them, building a new Track and new RaceResult objects whose own Read methods consume the nested
 * bytes. Write emits fields 1 to 9 in ID order and hands the nested Track and each list element to
 * their own Write methods. Reference-typed fields need both a non-null value and a raised flag
 * before they are written or printed.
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
  public partial class Race : TBase
  {
    private string _id;
    private string _playerId;
    /// <summary>
    /// Enum-typed fields travel as I32 and carry only their integer on the wire, so renumbering an
    /// enum member changes what existing data decodes to.
    /// </summary>
    private global::Jalrivik.Belberen.Gameplay.RaceType _racetype;
    private global::Jalrivik.Belberen.Gameplay.Track _track;
    private List<global::Jalrivik.Belberen.Gameplay.RaceResult> _results;
    private global::Jalrivik.Belberen.Gameplay.ChallengeState _challengeState;
    private string _raceEndMessage;
    private bool _playerHasNewLevel;
    private bool _playerHasNewScoreTier;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string PlayerId
    {
      get
      {
        return _playerId;
      }
      set
      {
        __isset.playerId = true;
        this._playerId = value;
      }
    }

    public global::Jalrivik.Belberen.Gameplay.RaceType Racetype
    {
      get
      {
        return _racetype;
      }
      set
      {
        __isset.racetype = true;
        this._racetype = value;
      }
    }

    public global::Jalrivik.Belberen.Gameplay.Track Track
    {
      get
      {
        return _track;
      }
      set
      {
        __isset.track = true;
        this._track = value;
      }
    }

    public List<global::Jalrivik.Belberen.Gameplay.RaceResult> Results
    {
      get
      {
        return _results;
      }
      set
      {
        // The setter stores the list reference as given, so later changes the caller makes to that
        // same list show up in Write and ToString.
        __isset.results = true;
        this._results = value;
      }
    }

    public global::Jalrivik.Belberen.Gameplay.ChallengeState ChallengeState
    {
      get
      {
        return _challengeState;
      }
      set
      {
        __isset.challengeState = true;
        this._challengeState = value;
      }
    }

    public string RaceEndMessage
    {
      get
      {
        return _raceEndMessage;
      }
      set
      {
        __isset.raceEndMessage = true;
        this._raceEndMessage = value;
      }
    }

    public bool PlayerHasNewLevel
    {
      get
      {
        return _playerHasNewLevel;
      }
      set
      {
        __isset.playerHasNewLevel = true;
        this._playerHasNewLevel = value;
      }
    }

    public bool PlayerHasNewScoreTier
    {
      get
      {
        return _playerHasNewScoreTier;
      }
      set
      {
        __isset.playerHasNewScoreTier = true;
        this._playerHasNewScoreTier = value;
      }
    }


    /// <summary>
    /// Setting a string, Track or list property to null still raises its flag. Write and ToString
    /// skip that field anyway, because they also test for null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool playerId;
      public bool racetype;
      public bool track;
      public bool results;
      public bool challengeState;
      public bool raceEndMessage;
      public bool playerHasNewLevel;
      public bool playerHasNewScoreTier;
    }

    public Race() {
    }

    /// <summary>
    /// Like Frame.Read, this fills the instance in place. Flags and values for fields absent from
    /// the input are left as they were.
    /// </summary>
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
              if (field.Type == TType.String) {
                Id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                PlayerId = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                // The integer is cast straight to RaceType with no range check, so an integer with
                // no named member is kept as that raw value.
                Racetype = (global::Jalrivik.Belberen.Gameplay.RaceType)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              // A fresh Track replaces any earlier one before its Read consumes the nested struct,
              // so reusing a Race for a second Read does not merge track data.
              if (field.Type == TType.Struct) {
                Track = new global::Jalrivik.Belberen.Gameplay.Track();
                Track.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.List) {
                {
                  // Results is replaced by a new empty list before any elements are read. If the
                  // list header says 0 elements, the property ends up as an empty, non-null list
                  // with its flag set.
                  Results = new List<global::Jalrivik.Belberen.Gameplay.RaceResult>();
                  TList _list0 = iprot.ReadListBegin();
                  // The element count comes from the list header. Each element is decoded by
                  // RaceResult.Read on the same protocol, so its depth increments nest inside this
                  // one.
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Jalrivik.Belberen.Gameplay.RaceResult _elem2;
                    _elem2 = new global::Jalrivik.Belberen.Gameplay.RaceResult();
                    _elem2.Read(iprot);
                    Results.Add(_elem2);
                  }
                  // ReadListEnd closes the list before ReadFieldEnd in the loop closes the field;
                  // the two must come in this order.
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                ChallengeState = (global::Jalrivik.Belberen.Gameplay.ChallengeState)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.String) {
                RaceEndMessage = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Bool) {
                PlayerHasNewLevel = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Bool) {
                PlayerHasNewScoreTier = iprot.ReadBool();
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
        TStruct struc = new TStruct("Race");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Both the null check and the flag must pass. After Id = null the flag is true yet nothing
        // is sent, so the receiver sees field 1 as absent.
        if (Id != null && __isset.id) {
          field.Name = "id";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Id);
          oprot.WriteFieldEnd();
        }
        if (PlayerId != null && __isset.playerId) {
          field.Name = "playerId";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PlayerId);
          oprot.WriteFieldEnd();
        }
        // Value-typed fields need only the flag, so an enum at its default 0 is still sent once it
        // has been assigned.
        if (__isset.racetype) {
          field.Name = "racetype";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Racetype);
          oprot.WriteFieldEnd();
        }
        if (Track != null && __isset.track) {
          field.Name = "track";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Track.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Results != null && __isset.results) {
          field.Name = "results";
          field.Type = TType.List;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Struct elements and the current Count. The list must not change
            // between this line and the loop, or the declared count and the elements written would
            // disagree.
            oprot.WriteListBegin(new TList(TType.Struct, Results.Count));
            foreach (global::Jalrivik.Belberen.Gameplay.RaceResult _iter3 in Results)
            {
              _iter3.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.challengeState) {
          field.Name = "challengeState";
          field.Type = TType.I32;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)ChallengeState);
          oprot.WriteFieldEnd();
        }
        if (RaceEndMessage != null && __isset.raceEndMessage) {
          field.Name = "raceEndMessage";
          field.Type = TType.String;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(RaceEndMessage);
          oprot.WriteFieldEnd();
        }
        if (__isset.playerHasNewLevel) {
          field.Name = "playerHasNewLevel";
          field.Type = TType.Bool;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(PlayerHasNewLevel);
          oprot.WriteFieldEnd();
        }
        if (__isset.playerHasNewScoreTier) {
          field.Name = "playerHasNewScoreTier";
          field.Type = TType.Bool;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(PlayerHasNewScoreTier);
          oprot.WriteFieldEnd();
        }
        // This Stop ends the Race struct. The nested Track and each RaceResult have already
        // written their own Stop markers inside their fields.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Race(");
      bool __first = true;
      if (Id != null && __isset.id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Id: ");
        __sb.Append(Id);
      }
      if (PlayerId != null && __isset.playerId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerId: ");
        __sb.Append(PlayerId);
      }
      if (__isset.racetype) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Racetype: ");
        // Enums print by member name through their ToString, or as the integer when no member
        // matches.
        __sb.Append(Racetype);
      }
      if (Track != null && __isset.track) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Track: ");
        // The nested text comes from Track's own ToString, for example "Race(Track: Track(Id:
        // t1))".
        __sb.Append(Track== null ? "<null>" : Track.ToString());
      }
      if (Results != null && __isset.results) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Results: ");
        // StringBuilder.Append(object) calls List's ToString, which yields the list's type name
        // rather than its elements, so the RaceResult contents are not printed here.
        __sb.Append(Results);
      }
      if (__isset.challengeState) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ChallengeState: ");
        __sb.Append(ChallengeState);
      }
      if (RaceEndMessage != null && __isset.raceEndMessage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceEndMessage: ");
        __sb.Append(RaceEndMessage);
      }
      if (__isset.playerHasNewLevel) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerHasNewLevel: ");
        __sb.Append(PlayerHasNewLevel);
      }
      if (__isset.playerHasNewScoreTier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerHasNewScoreTier: ");
        __sb.Append(PlayerHasNewScoreTier);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

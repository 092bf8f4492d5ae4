/*
 * Carries the parameters and outcomes of the service's remote calls over a Thrift protocol, one
 * nested pair per call: an _args class holding the call's inputs and a _result class holding
 * either the returned value or one of the call's declared exceptions. In every class, property
 * setters store a value and raise its flag in the Isset struct. Write sends only flagged fields
 * and then a Stop marker. Read walks incoming fields until Stop, filling properties by field ID
 * and skipping unknown or mistyped fields. A result class writes at most one field, chosen by a
 * fixed priority that puts the returned value first, while an args class writes every flagged,
 * non-null parameter. Each Read and Write wraps its work in the protocol's recursion-depth counter
 * inside try/finally, so nested decoding stays balanced even when it throws.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    [global::System.Serializable]
    public partial class getChallengeHistory_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Backing field for PlayerId, wire field 1. A null here is never written, even when the flag
      /// says the property was assigned.
      /// </summary>
      private string _playerId;
      /// <summary>
      /// Backing field for Count, wire field 2. As an int it starts at 0, so only __isset.count
      /// distinguishes an explicit 0 from no value at all.
      /// </summary>
      private int _count;
      /// <summary>
      /// Presence flags, one per field, raised by the property setters and therefore also by Read.
      /// Write and ToString rely on them, so a value stored in a private field without going
      /// through its property is neither sent nor printed.
      /// </summary>
      public Isset __isset;
      /// <summary>
      /// The flags struct is serializable alongside its class, so runtime serialization keeps
      /// presence together with the values. A new struct has every flag false.
      /// </summary>
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool count;
      }
      /// <summary>
      /// Leaves both fields at their defaults and both flags false, so an instance written straight
      /// after construction produces only the Stop marker.
      /// </summary>
      public getChallengeHistory_args() {
      }
      /// <summary>
      /// Any assignment raises __isset.playerId, including an assignment of null. Nothing in this
      /// class lowers the flag again, short of replacing the whole __isset struct.
      /// </summary>
      public string PlayerId {
        get {
          return _playerId;
        }
        set {
          // The flag is raised on every assignment, including those Read performs, so a value that
          // arrived off the wire is always marked present.
          __isset.playerId = true;
          this._playerId = value;
        }
      }
      /// <summary>
      /// Accepts any int, negative values included, and carries it unchanged. Example: Count = -3
      /// is written as I32 -3 and read back as -3 with the flag raised.
      /// </summary>
      public int Count {
        get {
          return _count;
        }
        set {
          __isset.count = true;
          this._count = value;
        }
      }
      /// <summary>
      /// Fills this instance from iprot until the Stop field. Fields may arrive in any order and
      /// are matched by ID. A known ID with the wrong wire type is skipped, leaving that property
      /// and its flag untouched, and a repeated ID overwrites the earlier value. Example:
      /// (1,String,"a"), (2,String,"x"), Stop yields PlayerId "a" with Count still unset, because
      /// ID 2 must be I32.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        // Counted before anything is read so the protocol can enforce its nesting limit. The
        // finally block undoes the count on every exit path.
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          // The loop has no bound of its own and ends only when a Stop field arrives.
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            // Dispatch uses the numeric ID alone. A field name, for protocols that carry one,
            // plays no part.
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  PlayerId = iprot.ReadString();
                } else { 
                  // Skip consumes the whole value of the unexpected type, so the next
                  // ReadFieldBegin starts on a field boundary instead of in the middle of data.
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  Count = iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs are consumed and dropped, so extra fields from the other side do not
              // break decoding of the ones this class knows.
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Closes every field whichever branch ran, keeping field framing balanced for
            // protocols that track it.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          // Runs even when a read throws, so one failed decode does not leave the shared
          // protocol's depth counter raised for the next message.
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Serializes flagged fields in ID order, 1 then 2, and then Stop. Example: with PlayerId
      /// "p1" set and Count never assigned, only field 1 goes out. After an explicit Count = 0,
      /// field 2 is written with the value 0.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        // Mirrors Read's depth bookkeeping so writing nested structures counts against the same
        // limit.
        oprot.IncrementRecursionDepth();
        try {
          // The struct name is handed to the protocol, but Read never checks it, so receivers
          // match content by field IDs alone.
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getChallengeHistory_args");
          oprot.WriteStructBegin(struc);
          // One TField object is reused for every field. Each block overwrites Name, Type and ID
          // before WriteFieldBegin, so a new block must set all three.
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Both tests are needed: the flag shows the property was assigned, and the null test
          // keeps a null string away from WriteString.
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          // An int cannot be null, so the flag alone decides whether field 2 is sent.
          if (__isset.count) {
            field.Name = "count";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Count);
            oprot.WriteFieldEnd();
          }
          // The Stop marker is what ends the receiving Read loop. It is written even when no field
          // preceded it.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Lists only the set fields, comma-separated, under their property names. Example: PlayerId
      /// "p1" and Count 5 print as getChallengeHistory_args(PlayerId: p1, Count: 5). With nothing
      /// set the text is getChallengeHistory_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getChallengeHistory_args(");
        // __first suppresses the separator before the first printed field. Each block clears it
        // once it prints, so no leading comma appears however many fields are skipped.
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (__isset.count) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Count: ");
          __sb.Append(Count);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getChallengeHistory_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned list of races, wire field 0. A non-null empty list is a valid result and is
      /// written as a list of length 0.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race> _success;
      /// <summary>
      /// Exception slots at IDs 1 and 2. A failed call arrives with one of these filled instead of
      /// Success.
      /// </summary>
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      /// <summary>
      /// One flag per slot. Write emits only the first raised flag, in the order success, ex1, ex2.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getChallengeHistory_result() {
      }
      /// <summary>
      /// The setter stores the list reference itself, so later changes made to that list through
      /// another reference appear when this result is written.
      /// </summary>
      public global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race> Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Unlike Write, Read accepts any combination of the three fields. If a peer sends both field
      /// 0 and field 1, both Success and Ex1 end up set, and the caller must choose which one
      /// counts.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              // Field 0 is the return value; the declared exceptions follow at IDs 1 and 2.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.List) {
                  {
                    // The list is created and flagged before any element is read. If an element
                    // read throws midway, Success keeps the elements decoded up to that point.
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race>();
                    // The header supplies the element count. Its element type is not compared with
                    // anything, and every entry is decoded as a Race struct.
                    global::Thrift.Protocol.TList _list20 = iprot.ReadListBegin();
                    // Runs exactly Count times. A count of 0 leaves Success as an empty but
                    // flagged list. Example: a count of 3 reads three Race structs and adds them
                    // in wire order.
                    for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
                    {
                      global::Jalrivik.Belberen.Gameplay.Race _elem22;
                      _elem22 = new global::Jalrivik.Belberen.Gameplay.Race();
                      // Each element decodes its own fields from the current protocol position, so
                      // the loop relies on Race.Read consuming exactly one struct.
                      _elem22.Read(iprot);
                      Success.Add(_elem22);
                    }
                    // Closes the list framing even when the count was 0.
                    iprot.ReadListEnd();
                  }
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // A fresh exception object is created for each occurrence, so a repeated field 1
                  // replaces the earlier one rather than merging into it.
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // BadRequestException is decoded at ID 2 exactly as ID 1 is: allocate, assign
                  // through the property to raise the flag, then read the contents.
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes a single field, chosen by the if/else-if chain in the order success, ex1, ex2.
      /// Example: with Success holding 2 Races and Ex1 also set, only field 0 with its 2 structs
      /// goes out. If success is flagged but null, the chain still stops at that branch and only
      /// Stop is written.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getChallengeHistory_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            // Guards WriteListBegin against a null list. Because of the else-if, a flagged null
            // Success also hides any exception that was set.
            if (Success != null) {
              // Result fields carry capitalised property names, unlike the lowercase names in the
              // args classes. Read looks only at IDs, so the names never affect decoding.
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The header announces Struct elements and the count taken at this moment. The
                // list must not change during the loop below, since a List modified while it is
                // being enumerated throws.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Gameplay.Race _iter23 in Success)
                {
                  // Each Race serializes itself at the current protocol position, in list order,
                  // matching the order Read will rebuild.
                  _iter23.Write(oprot);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Success is appended as an object, so its text comes from the list's own ToString, which
      /// for List&lt;T&gt; is the type name rather than the elements.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getChallengeHistory_result(");
        bool __first = true;
        // Unlike Write, ToString prints every flagged, non-null slot, so a result holding both
        // Success and Ex1 shows both.
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class generateMatchedRace_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The call's only argument, wire field 1. A null or never-assigned PlayerId leaves the
      /// written struct empty apart from Stop.
      /// </summary>
      private string _playerId;
      /// <summary>
      /// A single flag, raised by the PlayerId setter, controls whether field 1 is written.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
      }
      /// <summary>
      /// Starts with PlayerId null and its flag false.
      /// </summary>
      public generateMatchedRace_args() {
      }
      public string PlayerId {
        get {
          return _playerId;
        }
        set {
          __isset.playerId = true;
          this._playerId = value;
        }
      }
      /// <summary>
      /// Keeps only ID 1 with String type. Any other field is skipped, including an I32 at ID 1 or
      /// a string at another ID. Example: (1,String,"abc"), (7,I32,4), Stop gives PlayerId "abc"
      /// and discards field 7.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  // A second field 1 later in the stream would overwrite this value, so the last
                  // occurrence wins.
                  PlayerId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          // The depth counter is restored even if decoding the string throws.
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes at most field 1 and then Stop. An instance whose PlayerId is null produces just the
      /// Stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("generateMatchedRace_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: PlayerId "abc" prints as generateMatchedRace_args(PlayerId: abc). An unset or
      /// null PlayerId prints as generateMatchedRace_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("generateMatchedRace_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class generateMatchedRace_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returns a single Race as field 0, a struct rather than the list that
      /// getChallengeHistory_result carries.
      /// </summary>
      private global::Jalrivik.Belberen.Gameplay.Race _success;
      /// <summary>
      /// InternalErrorException at ID 1 and BadRequestException at ID 2, the same pair and IDs the
      /// history result uses.
      /// </summary>
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      /// <summary>
      /// Flags for the three slots; Write checks them in declaration order and stops at the first
      /// raised one.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public generateMatchedRace_result() {
      }
      public global::Jalrivik.Belberen.Gameplay.Race Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Every struct field is decoded into a newly allocated object, so Read never reuses objects
      /// this instance already holds. Earlier values are simply replaced.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Success is assigned, and flagged, before its contents are read. If the nested
                  // read throws, Success is left holding a partly filled Race.
                  Success = new global::Jalrivik.Belberen.Gameplay.Race();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                // The exception is decoded like any other struct: its fields arrive through Read
                // rather than being thrown on this side.
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Priority is success, then ex1, then ex2. The first flagged slot wins even when it holds
      /// null, in which case no field at all is written before Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("generateMatchedRace_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              // A Race is written with Struct type, matching the type test in Read at ID 0.
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Each present struct is rendered through its own ToString, so the text depends on Race and
      /// the exception types. Example: with only Ex2 set, the output is
      /// generateMatchedRace_result(Ex2: …).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("generateMatchedRace_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class generateChallenge_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// First argument, wire field 1.
      /// </summary>
      private string _playerId;
      /// <summary>
      /// Second argument, wire field 2. Either string can be sent without the other, since each has
      /// its own flag and null test.
      /// </summary>
      private string _opponentId;
      /// <summary>
      /// Two independent flags; neither field depends on the other being present.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool opponentId;
      }
      public generateChallenge_args() {
      }
      public string PlayerId {
        get {
          return _playerId;
        }
        set {
          __isset.playerId = true;
          this._playerId = value;
        }
      }
      public string OpponentId {
        get {
          return _opponentId;
        }
        set {
          __isset.opponentId = true;
          this._opponentId = value;
        }
      }
      /// <summary>
      /// Both IDs expect String, so they are told apart only by ID. Example: (2,String,"o"),
      /// (1,String,"p"), Stop yields PlayerId "p" and OpponentId "o", whatever the arrival order.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  PlayerId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  // A type mismatch at ID 2, such as an I32, is skipped and leaves OpponentId
                  // unset rather than being converted.
                  OpponentId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes ID 1 before ID 2 when both are present, then Stop. If only OpponentId is set, field
      /// 2 is the sole field.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("generateChallenge_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          // Like PlayerId, a flagged null is treated as absent.
          if (OpponentId != null && __isset.opponentId) {
            field.Name = "opponentId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OpponentId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: PlayerId "p" and OpponentId "o" print as generateChallenge_args(PlayerId: p,
      /// OpponentId: o). With only OpponentId set, no comma appears:
      /// generateChallenge_args(OpponentId: o).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("generateChallenge_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (OpponentId != null && __isset.opponentId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OpponentId: ");
          __sb.Append(OpponentId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class generateChallenge_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned Race at field 0. Four exception slots follow at IDs 1 to 4, more than the
      /// matched-race result declares.
      /// </summary>
      private global::Jalrivik.Belberen.Gameplay.Race _success;
      /// <summary>
      /// Field 1 holds InvalidChallengeStateServiceException, a type referenced without a namespace
      /// prefix, unlike the Jalrivik.Api types in slots 2 and 3.
      /// </summary>
      private InvalidChallengeStateServiceException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      /// <summary>
      /// Field 4 holds InvalidSocialConnectionException, also referenced without a prefix.
      /// </summary>
      private InvalidSocialConnectionException _ex4;
      /// <summary>
      /// Five flags. Read may raise several of them, but Write emits only the first in order.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public generateChallenge_result() {
      }
      public global::Jalrivik.Belberen.Gameplay.Race Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public InvalidChallengeStateServiceException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      public InvalidSocialConnectionException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }
      /// <summary>
      /// IDs 0 to 4 each map to one slot and all expect Struct. A Bool or any other type under
      /// those IDs is skipped, and IDs above 4 fall to the default branch.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // The Race is allocated and flagged before it decodes itself, so a failed nested
                  // read still leaves Success set.
                  Success = new global::Jalrivik.Belberen.Gameplay.Race();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Each occurrence of ID 1 replaces Ex1 with a new object.
                  Ex1 = new InvalidChallengeStateServiceException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new InvalidSocialConnectionException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// The chain order success, ex1, ex2, ex3, ex4 picks the single slot that goes out. Example:
      /// with Ex2 and Ex4 flagged and Success unset, only field 2 (InternalErrorException) is
      /// written.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("generateChallenge_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            // Reached only when none of the four earlier flags is raised, so Ex4 is sent alone or
            // not at all.
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints every flagged, non-null slot in ID order, so a result that Read filled with more
      /// than one slot shows all of them here even though Write would send only one.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("generateChallenge_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class acceptChallenge_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Wire field 1.
      /// </summary>
      private string _playerId;
      /// <summary>
      /// Wire field 2. Both arguments are strings and are told apart only by ID.
      /// </summary>
      private string _raceId;
      /// <summary>
      /// Separate flags let either argument be sent alone.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool raceId;
      }
      public acceptChallenge_args() {
      }
      public string PlayerId {
        get {
          return _playerId;
        }
        set {
          __isset.playerId = true;
          this._playerId = value;
        }
      }
      public string RaceId {
        get {
          return _raceId;
        }
        set {
          __isset.raceId = true;
          this._raceId = value;
        }
      }
      /// <summary>
      /// Same shape as the other two-string reads. Example: (1,String,"p"), (2,String,"r"), Stop
      /// sets PlayerId "p" and RaceId "r". A third field with ID 3 would be skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  PlayerId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  // Assigning through the property raises __isset.raceId, so a RaceId that was
                  // read is always written back out.
                  RaceId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes field 1 then field 2, each only when flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("acceptChallenge_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          // A flagged null RaceId is silently left out, so the receiver sees the field as absent
          // rather than null.
          if (RaceId != null && __isset.raceId) {
            field.Name = "raceId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(RaceId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: PlayerId "p" and RaceId "r" print as acceptChallenge_args(PlayerId: p, RaceId:
      /// r).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("acceptChallenge_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (RaceId != null && __isset.raceId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("RaceId: ");
          __sb.Append(RaceId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class acceptChallenge_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned Race at ID 0, with the same four exception slots and IDs as
      /// generateChallenge_result.
      /// </summary>
      private global::Jalrivik.Belberen.Gameplay.Race _success;
      private InvalidChallengeStateServiceException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      private InvalidSocialConnectionException _ex4;
      /// <summary>
      /// Flags for five slots; Read can raise any subset, and Write uses the first raised one.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public acceptChallenge_result() {
      }
      public global::Jalrivik.Belberen.Gameplay.Race Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public InvalidChallengeStateServiceException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      public InvalidSocialConnectionException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }
      /// <summary>
      /// Decodes IDs 0 to 4 as Structs into fresh objects; any other ID or type is skipped. A
      /// repeated ID replaces the earlier object.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Assigned before reading, so Success is flagged even if the nested read fails
                  // partway.
                  Success = new global::Jalrivik.Belberen.Gameplay.Race();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new InvalidChallengeStateServiceException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new InvalidSocialConnectionException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Sends exactly one slot at most, preferring Success, then Ex1 through Ex4. Example: Ex1 and
      /// Ex3 both flagged writes field 1 only.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("acceptChallenge_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // When this flag is raised, every exception slot is ignored, even if Success turns out
          // to be null.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Shows all flagged, non-null slots. Example: with only Ex3 set the text is
      /// acceptChallenge_result(Ex3: …), where the rest comes from BadRequestException's ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("acceptChallenge_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class rejectChallenge_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Wire field 1, with the same ID and type as in acceptChallenge_args.
      /// </summary>
      private string _playerId;
      /// <summary>
      /// Wire field 2, a string identifying the race, matched by ID alone.
      /// </summary>
      private string _raceId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool raceId;
      }
      /// <summary>
      /// Both properties start null with their flags lowered.
      /// </summary>
      public rejectChallenge_args() {
      }
      public string PlayerId {
        get {
          return _playerId;
        }
        set {
          __isset.playerId = true;
          this._playerId = value;
        }
      }
      public string RaceId {
        get {
          return _raceId;
        }
        set {
          __isset.raceId = true;
          this._raceId = value;
        }
      }
      /// <summary>
      /// Accepts fields 1 and 2 as strings in any order and skips everything else. A mistyped field
      /// leaves its property unset.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  PlayerId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  RaceId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Emits field 1, then field 2, then Stop. An instance where neither property was assigned
      /// writes only Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("rejectChallenge_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          if (RaceId != null && __isset.raceId) {
            field.Name = "raceId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(RaceId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: RaceId "r" alone prints as rejectChallenge_args(RaceId: r), because __first is
      /// still true when that block runs.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("rejectChallenge_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (RaceId != null && __isset.raceId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("RaceId: ");
          __sb.Append(RaceId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class rejectChallenge_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The return value is a bool here. false counts as a real result only when __isset.success
      /// is raised; an unflagged false means no value arrived.
      /// </summary>
      private bool _success;
      /// <summary>
      /// Same four exception slots and IDs as the accept and generate results.
      /// </summary>
      private InvalidChallengeStateServiceException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      private InvalidSocialConnectionException _ex4;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      public rejectChallenge_result() {
      }
      /// <summary>
      /// Assigning false still raises the flag, which marks the result as present.
      /// </summary>
      public bool Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public InvalidChallengeStateServiceException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      public InvalidSocialConnectionException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }
      /// <summary>
      /// Field 0 must have Bool type; any other type at ID 0 is skipped, leaving Success false and
      /// unflagged.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  // ReadBool supplies the value and the setter raises the flag, so a received
                  // false and a received true are equally present.
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new InvalidChallengeStateServiceException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new InvalidSocialConnectionException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("rejectChallenge_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A bool has no null, so a flagged false is written as field 0 with value false and
          // still outranks every exception slot.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints Success whenever its flag is raised, as True or False, the bool's own text.
      /// Example: a flagged false prints rejectChallenge_result(Success: False).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("rejectChallenge_result(");
        bool __first = true;
        // Only the flag is tested here, since a bool cannot be null.
        if (this.__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class savePlayer_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Whole Player struct passed as field 1. It is written by reference to its own Write, so its
      /// contents are fixed when Write runs, not when the property is set.
      /// </summary>
      private global::Jalrivik.Belberen.Player.Player _player;
      /// <summary>
      /// Single flag governing field 1.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool player;
      }
      public savePlayer_args() {
      }
      public global::Jalrivik.Belberen.Player.Player Player {
        get {
          return _player;
        }
        set {
          __isset.player = true;
          this._player = value;
        }
      }
      /// <summary>
      /// ID 1 must be a Struct; a Player object is created, flagged and then filled. Other IDs and
      /// types are skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // A new Player is allocated for each occurrence, so a repeated field 1 replaces
                  // rather than merges.
                  Player = new global::Jalrivik.Belberen.Player.Player();
                  Player.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes the Player as field 1 when flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("savePlayer_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Player != null && __isset.player) {
            field.Name = "player";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The nested struct writes itself at this point, between this field's begin and end
            // markers.
            Player.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Delegates the Player's text to its own ToString. Example with no player set:
      /// savePlayer_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("savePlayer_args(");
        bool __first = true;
        if (Player != null && __isset.player) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Player: ");
          __sb.Append(Player== null ? "<null>" : Player.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class savePlayer_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned Player at field 0, a struct rather than a list.
      /// </summary>
      private global::Jalrivik.Belberen.Player.Player _success;
      /// <summary>
      /// Exception slots 1 and 2, the same Jalrivik.Api pair used by the other two-exception
      /// results.
      /// </summary>
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public savePlayer_result() {
      }
      public global::Jalrivik.Belberen.Player.Player Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Allocates a new Player for field 0 and new exceptions for fields 1 and 2. A wrong wire
      /// type at any of them is skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.Player.Player();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Single-slot output in the order Success, Ex1, Ex2. Example: a result with Success set to a
      /// Player and Ex2 also flagged writes field 0 only.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("savePlayer_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints each flagged, non-null slot through its own ToString, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("savePlayer_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class searchPlayer_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Search term, wire field 1, sent only when flagged and non-null.
      /// </summary>
      private string _username;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool username;
      }
      /// <summary>
      /// Username starts null with its flag down.
      /// </summary>
      public searchPlayer_args() {
      }
      public string Username {
        get {
          return _username;
        }
        set {
          __isset.username = true;
          this._username = value;
        }
      }
      /// <summary>
      /// Takes ID 1 as a String and skips everything else. Example: (1,I32,5), Stop leaves Username
      /// unset, because the type does not match.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Username = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes at most field 1 and Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("searchPlayer_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Username != null && __isset.username) {
            field.Name = "username";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Username);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: Username "ann" prints as searchPlayer_args(Username: ann).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("searchPlayer_args(");
        bool __first = true;
        if (Username != null && __isset.username) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Username: ");
          __sb.Append(Username);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class searchPlayer_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned list of players at field 0. An empty list is a valid, flagged result distinct
      /// from an unset one.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Player.Player> _success;
      /// <summary>
      /// Exception slots at IDs 1 and 2.
      /// </summary>
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public searchPlayer_result() {
      }
      public global::System.Collections.Generic.List<global::Jalrivik.Belberen.Player.Player> Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Reads field 0 as a list of Player structs, one per counted element, and fields 1 and 2 as
      /// exceptions.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.List) {
                  {
                    // The list is created and flagged before its header is read, so a failure
                    // while reading elements leaves a partial list in Success.
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Player.Player>();
                    global::Thrift.Protocol.TList _list24 = iprot.ReadListBegin();
                    // Iterates exactly the header count. Example: a count of 0 yields an empty
                    // list; a count of 2 reads two Player structs in order.
                    for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
                    {
                      global::Jalrivik.Belberen.Player.Player _elem26;
                      _elem26 = new global::Jalrivik.Belberen.Player.Player();
                      _elem26.Read(iprot);
                      Success.Add(_elem26);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes one slot at most. A flagged list is written with a Struct-typed header and its
      /// current Count, followed by each Player in order.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("searchPlayer_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The count is read once for the header, so the list must not change during the
                // foreach, which would throw if it did.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Player.Player _iter27 in Success)
                {
                  _iter27.Write(oprot);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Success is appended as an object, so it prints the List&lt;T&gt; type name rather than the
      /// players it holds.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("searchPlayer_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getItems_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Enum argument, wire field 1, carried as a 32-bit integer. Its default is the value 0 cast
      /// to ItemClass, and only the flag shows whether it was chosen.
      /// </summary>
      private global::Jalrivik.Belberen.Item.ItemClass _itemClass;
      /// <summary>
      /// String argument, wire field 2.
      /// </summary>
      private string _userId;
      /// <summary>
      /// Flags for the two arguments; the enum's flag is the only thing deciding whether field 1 is
      /// written.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool itemClass;
        public bool userId;
      }
      public getItems_args() {
      }
      public global::Jalrivik.Belberen.Item.ItemClass ItemClass {
        get {
          return _itemClass;
        }
        set {
          __isset.itemClass = true;
          this._itemClass = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// Field 1 must be I32 and is cast to ItemClass, and field 2 must be a String. Mismatched
      /// types are skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  // The cast accepts any int, so a number with no named ItemClass member is stored
                  // as it is; no range check happens here.
                  ItemClass = (global::Jalrivik.Belberen.Item.ItemClass)iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItems_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // No null test, since an enum is a value type; an explicitly assigned 0 is still sent.
          if (__isset.itemClass) {
            field.Name = "itemClass";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Cast back to int for the wire, so the exact number round-trips even for an undefined
            // member.
            oprot.WriteI32((int)ItemClass);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItems_args(");
        bool __first = true;
        if (__isset.itemClass) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ItemClass: ");
          // The enum is appended as an object, so the text is its member name, or the bare number
          // when no member matches.
          __sb.Append(ItemClass);
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getItems_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned list of Item structs at field 0.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Item.Item> _success;
      /// <summary>
      /// Same pair of Jalrivik.Api exceptions at IDs 1 and 2.
      /// </summary>
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getItems_result() {
      }
      public global::System.Collections.Generic.List<global::Jalrivik.Belberen.Item.Item> Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Field 0 is expected to be a List and is rebuilt element by element as Item structs. Fields
      /// 1 and 2 are exceptions; anything else is skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.List) {
                  {
                    // Flagged before the first element is read, so a partial read leaves a partial
                    // but present list.
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Item.Item>();
                    global::Thrift.Protocol.TList _list28 = iprot.ReadListBegin();
                    // Reads as many Items as the header states. Example: a header count of 4
                    // produces four Items appended in wire order.
                    for( int _i29 = 0; _i29 < _list28.Count; ++_i29)
                    {
                      global::Jalrivik.Belberen.Item.Item _elem30;
                      _elem30 = new global::Jalrivik.Belberen.Item.Item();
                      _elem30.Read(iprot);
                      Success.Add(_elem30);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Sends one slot: the list if success is flagged (and nothing if it is null), otherwise the
      /// first flagged exception.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItems_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The header records Struct elements and the current Count; the foreach must see
                // exactly that many items.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Item.Item _iter31 in Success)
                {
                  _iter31.Write(oprot);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// The list prints as its type name, not as the items, because List&lt;T&gt; does not list
      /// its contents in ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItems_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getItemsUnlockedAtLevel_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Level argument, wire field 1. Any int is carried, including 0 and negatives, and only the
      /// flag marks it present.
      /// </summary>
      private int _level;
      /// <summary>
      /// User identifier, wire field 2.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool level;
        public bool userId;
      }
      public getItemsUnlockedAtLevel_args() {
      }
      public int Level {
        get {
          return _level;
        }
        set {
          __isset.level = true;
          this._level = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// I32 at ID 1 sets Level and String at ID 2 sets UserId. Example: (2,String,"u"), (1,I32,7),
      /// Stop yields Level 7 and UserId "u".
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  Level = iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes Level whenever flagged, even if 0, then UserId if flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItemsUnlockedAtLevel_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (__isset.level) {
            field.Name = "level";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: Level 7 and UserId "u" print as getItemsUnlockedAtLevel_args(Level: 7, UserId:
      /// u).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItemsUnlockedAtLevel_args(");
        bool __first = true;
        if (__isset.level) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Level: ");
          __sb.Append(Level);
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getItemsUnlockedAtLevel_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned ItemAwards struct at field 0.
      /// </summary>
      private global::Jalrivik.Belberen.ItemAwards _success;
      /// <summary>
      /// Exception slots 1 and 2, the same as in getItems_result.
      /// </summary>
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getItemsUnlockedAtLevel_result() {
      }
      public global::Jalrivik.Belberen.ItemAwards Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Each present struct field gets a fresh object read in place. A wrong type at IDs 0 to 2 is
      /// skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Allocation and flagging happen before ItemAwards reads its own fields.
                  Success = new global::Jalrivik.Belberen.ItemAwards();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Only the first flagged slot in the order Success, Ex1, Ex2 is written. A flagged null
      /// Success suppresses both exceptions.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItemsUnlockedAtLevel_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Shows every flagged, non-null slot, each rendered through its own ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItemsUnlockedAtLevel_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getItemsUnlockedAtScore_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Score argument, wire field 1, an int carried unchanged.
      /// </summary>
      private int _score;
      /// <summary>
      /// User identifier, wire field 2.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool score;
        public bool userId;
      }
      public getItemsUnlockedAtScore_args() {
      }
      public int Score {
        get {
          return _score;
        }
        set {
          __isset.score = true;
          this._score = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// Same layout as the level variant: I32 at ID 1 and String at ID 2, with mismatches skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  // The setter raises __isset.score, so a received 0 is sent again on a later
                  // Write.
                  Score = iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Score is sent whenever flagged, since an int has no null; UserId needs both its flag and a
      /// non-null value.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItemsUnlockedAtScore_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (__isset.score) {
            field.Name = "score";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Score);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: Score 1200 with no UserId prints as getItemsUnlockedAtScore_args(Score: 1200).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItemsUnlockedAtScore_args(");
        bool __first = true;
        if (__isset.score) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Score: ");
          __sb.Append(Score);
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getItemsUnlockedAtScore_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned ItemAwards at field 0, the same shape as the level result.
      /// </summary>
      private global::Jalrivik.Belberen.ItemAwards _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getItemsUnlockedAtScore_result() {
      }
      public global::Jalrivik.Belberen.ItemAwards Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      /// <summary>
      /// Decodes IDs 0 to 2 as Structs into new objects and skips any other field.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.ItemAwards();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new Jalrivik.Api.InternalErrorException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.BadRequestException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes a single slot, preferring Success. Example: Ex1 and Ex2 both flagged with Success
      /// unset sends field 1 only.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getItemsUnlockedAtScore_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints all present slots, which may be more than Write would send.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getItemsUnlockedAtScore_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class purchaseItem_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Item struct argument, wire field 1, written through the Item's own Write.
      /// </summary>
      private global::Jalrivik.Belberen.Item.Item _item;
      /// <summary>
      /// User identifier, wire field 2.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool item;
        public bool userId;
      }
      public purchaseItem_args() {
      }
      public global::Jalrivik.Belberen.Item.Item Item {
        get {
          return _item;
        }
        set {
          __isset.item = true;
          this._item = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// ID 1 must be a Struct and is decoded into a new Item; ID 2 must be a String. Everything
      /// else is skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // A new Item is allocated and flagged before its fields are read.
                  Item = new global::Jalrivik.Belberen.Item.Item();
                  Item.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes field 1 (the Item) and field 2 (the user) when each is flagged and non-null, then
      /// Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("purchaseItem_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Item != null && __isset.item) {
            field.Name = "item";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Item.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// The Item is rendered through its own ToString and the user id as plain text.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("purchaseItem_args(");
        bool __first = true;
        if (Item != null && __isset.item) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Item: ");
          __sb.Append(Item== null ? "<null>" : Item.ToString());
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class purchaseItem_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned ItemResponse at field 0, followed by six exception slots, the most of any result
      /// here.
      /// </summary>
      private global::Jalrivik.Belberen.Item.ItemResponse _success;
      /// <summary>
      /// Field 1 is ItemNotOwnedException, referenced without a namespace prefix.
      /// </summary>
      private ItemNotOwnedException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      /// <summary>
      /// Fields 4 and 5 bring NotFoundException and PermissionDeniedException, which the other item
      /// results in this group do not all declare.
      /// </summary>
      private Jalrivik.Api.NotFoundException _ex4;
      private Jalrivik.Api.PermissionDeniedException _ex5;
      /// <summary>
      /// Field 6 is InsufficientFundsException. The same type sits at ID 5 in applyItem_result, so
      /// an ID only has meaning within its own struct.
      /// </summary>
      private InsufficientFundsException _ex6;
      /// <summary>
      /// Seven flags; Write checks them in declaration order.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
        public bool ex5;
        public bool ex6;
      }
      public purchaseItem_result() {
      }
      public global::Jalrivik.Belberen.Item.ItemResponse Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public ItemNotOwnedException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      public Jalrivik.Api.NotFoundException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }
      public Jalrivik.Api.PermissionDeniedException Ex5 {
        get {
          return _ex5;
        }
        set {
          __isset.ex5 = true;
          this._ex5 = value;
        }
      }
      public InsufficientFundsException Ex6 {
        get {
          return _ex6;
        }
        set {
          __isset.ex6 = true;
          this._ex6 = value;
        }
      }
      /// <summary>
      /// IDs 0 to 6 each expect a Struct and decode into a fresh object of the slot's type; any
      /// other ID or type is skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.Item.ItemResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new ItemNotOwnedException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new Jalrivik.Api.NotFoundException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex5 = new Jalrivik.Api.PermissionDeniedException();
                  Ex5.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // ID 6 is specific to this result. The same ID in a struct without it would fall
              // into the default branch and be skipped.
              case 6:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex6 = new InsufficientFundsException();
                  Ex6.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes at most one slot, in the order Success, then Ex1 to Ex6. Example: with Ex5
      /// (PermissionDeniedException) and Ex6 both flagged, only field 5 is sent.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("purchaseItem_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex5) {
            if (Ex5 != null) {
              field.Name = "Ex5";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              Ex5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex6) {
            // Last in the chain, so Ex6 is written only when no other slot was flagged.
            if (Ex6 != null) {
              field.Name = "Ex6";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              Ex6.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints each flagged, non-null slot in ID order through its own ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("purchaseItem_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        if (Ex5 != null && __isset.ex5) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex5: ");
          __sb.Append(Ex5== null ? "<null>" : Ex5.ToString());
        }
        if (Ex6 != null && __isset.ex6) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex6: ");
          __sb.Append(Ex6== null ? "<null>" : Ex6.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class applyItem_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Item struct argument, wire field 1.
      /// </summary>
      private global::Jalrivik.Belberen.Item.Item _item;
      /// <summary>
      /// User identifier, wire field 2, with the same layout as purchaseItem_args.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool item;
        public bool userId;
      }
      public applyItem_args() {
      }
      public global::Jalrivik.Belberen.Item.Item Item {
        get {
          return _item;
        }
        set {
          __isset.item = true;
          this._item = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// Decodes a Struct at ID 1 into a new Item and a String at ID 2. Mistyped or unknown fields
      /// are skipped.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Item = new global::Jalrivik.Belberen.Item.Item();
                  Item.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes the Item and the user id in ID order when each is flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("applyItem_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Item != null && __isset.item) {
            field.Name = "item";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Item.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: with only UserId "u" set, the text is applyItem_args(UserId: u).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("applyItem_args(");
        bool __first = true;
        if (Item != null && __isset.item) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Item: ");
          __sb.Append(Item== null ? "<null>" : Item.ToString());
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class applyItem_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returned ItemResponse at field 0, followed by five exception slots.
      /// </summary>
      private global::Jalrivik.Belberen.Item.ItemResponse _success;
      private ItemNotOwnedException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      private Jalrivik.Api.NotFoundException _ex4;
      /// <summary>
      /// InsufficientFundsException sits at ID 5 here, where purchaseItem_result has
      /// PermissionDeniedException, so IDs cannot be compared across results.
      /// </summary>
      private InsufficientFundsException _ex5;
      /// <summary>
      /// Six flags, consulted in declaration order by Write.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
        public bool ex5;
      }
      public applyItem_result() {
      }
      public global::Jalrivik.Belberen.Item.ItemResponse Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public ItemNotOwnedException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      public Jalrivik.Api.NotFoundException Ex4 {
        get {
          return _ex4;
        }
        set {
          __isset.ex4 = true;
          this._ex4 = value;
        }
      }
      public InsufficientFundsException Ex5 {
        get {
          return _ex5;
        }
        set {
          __isset.ex5 = true;
          this._ex5 = value;
        }
      }
      /// <summary>
      /// IDs 0 to 5 each expect a Struct. An ID 6 that would be meaningful in purchaseItem_result
      /// is skipped here.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.Item.ItemResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new ItemNotOwnedException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex4 = new Jalrivik.Api.NotFoundException();
                  Ex4.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Decodes field 5 as InsufficientFundsException, matching the Write side of this
              // class only.
              case 5:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex5 = new InsufficientFundsException();
                  Ex5.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes one slot at most, with priority Success, Ex1, Ex2, Ex3, Ex4, Ex5. Example: with Ex4
      /// and Ex5 flagged, only field 4 (NotFoundException) is sent.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("applyItem_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex4) {
            if (Ex4 != null) {
              field.Name = "Ex4";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              Ex4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex5) {
            if (Ex5 != null) {
              field.Name = "Ex5";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              Ex5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Shows every flagged, non-null slot, so the output can list more than Write would send.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("applyItem_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Ex4 != null && __isset.ex4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex4: ");
          __sb.Append(Ex4== null ? "<null>" : Ex4.ToString());
        }
        if (Ex5 != null && __isset.ex5) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex5: ");
          __sb.Append(Ex5== null ? "<null>" : Ex5.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class setActiveVehicle_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Vehicle identifier, wire field 1.
      /// </summary>
      private string _vehicleId;
      /// <summary>
      /// User identifier, wire field 2; here the user comes second, after the vehicle.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool vehicleId;
        public bool userId;
      }
      public setActiveVehicle_args() {
      }
      public string VehicleId {
        get {
          return _vehicleId;
        }
        set {
          __isset.vehicleId = true;
          this._vehicleId = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// Both IDs expect String and are told apart only by ID. Example: (1,String,"v"),
      /// (2,String,"u"), Stop sets VehicleId "v" and UserId "u".
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  VehicleId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes VehicleId then UserId, each only when flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("setActiveVehicle_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (VehicleId != null && __isset.vehicleId) {
            field.Name = "vehicleId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(VehicleId);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: VehicleId "v" and UserId "u" print as setActiveVehicle_args(VehicleId: v, UserId:
      /// u).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("setActiveVehicle_args(");
        bool __first = true;
        if (VehicleId != null && __isset.vehicleId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("VehicleId: ");
          __sb.Append(VehicleId);
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class setActiveVehicle_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Bool return value at field 0. An unflagged false means no result arrived, not a negative
      /// result.
      /// </summary>
      private bool _success;
      /// <summary>
      /// Three exception slots: ItemNotOwnedException at 1, then InternalErrorException and
      /// BadRequestException at 2 and 3.
      /// </summary>
      private ItemNotOwnedException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public setActiveVehicle_result() {
      }
      public bool Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public ItemNotOwnedException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// ID 0 must be Bool, and IDs 1 to 3 must be Structs. Any mismatch leaves that slot unset.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new ItemNotOwnedException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// A flagged Success is always written, true or false, and outranks every exception.
      /// Exceptions are reached only if Success was never assigned.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("setActiveVehicle_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: Success assigned true prints setActiveVehicle_result(Success: True).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("setActiveVehicle_result(");
        bool __first = true;
        if (this.__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class setVehicleEngineTuningValue_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Tuning value, wire field 1, an int carried unchanged with no range check in this class.
      /// </summary>
      private int _tuningValue;
      /// <summary>
      /// User identifier, wire field 2.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool tuningValue;
        public bool userId;
      }
      public setVehicleEngineTuningValue_args() {
      }
      public int TuningValue {
        get {
          return _tuningValue;
        }
        set {
          __isset.tuningValue = true;
          this._tuningValue = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// I32 at ID 1 sets TuningValue and String at ID 2 sets UserId. Example: (1,I32,-5), Stop
      /// yields TuningValue -5 with UserId unset.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  TuningValue = iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// TuningValue is written whenever flagged, including 0; UserId needs its flag and a non-null
      /// value.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("setVehicleEngineTuningValue_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (__isset.tuningValue) {
            field.Name = "tuningValue";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(TuningValue);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: TuningValue 3 and UserId "u" print as
      /// setVehicleEngineTuningValue_args(TuningValue: 3, UserId: u).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("setVehicleEngineTuningValue_args(");
        bool __first = true;
        if (__isset.tuningValue) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("TuningValue: ");
          __sb.Append(TuningValue);
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class setVehicleEngineTuningValue_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Bool return value at field 0, with the same exception slots as setActiveVehicle_result.
      /// </summary>
      private bool _success;
      private ItemNotOwnedException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public setVehicleEngineTuningValue_result() {
      }
      public bool Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public ItemNotOwnedException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// Accepts a Bool at ID 0 and Structs at IDs 1 to 3, and skips everything else.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new ItemNotOwnedException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// A flagged false Success is still written and hides any exception that was also set.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("setVehicleEngineTuningValue_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Success prints as True or False whenever flagged; exception slots print only when
      /// non-null.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("setVehicleEngineTuningValue_result(");
        bool __first = true;
        if (this.__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class setVehicleSuspensionTuningValue_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Tuning value, wire field 1. The layout matches the engine variant, and the two are told
      /// apart only by their struct names.
      /// </summary>
      private int _tuningValue;
      /// <summary>
      /// User identifier, wire field 2.
      /// </summary>
      private string _userId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool tuningValue;
        public bool userId;
      }
      public setVehicleSuspensionTuningValue_args() {
      }
      public int TuningValue {
        get {
          return _tuningValue;
        }
        set {
          __isset.tuningValue = true;
          this._tuningValue = value;
        }
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          __isset.userId = true;
          this._userId = value;
        }
      }
      /// <summary>
      /// Same decoding as the engine variant: I32 at ID 1 and String at ID 2. The struct name is
      /// never checked, so the field layout alone does not reveal which call the data belongs to.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  TuningValue = iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes the tuning value when flagged, the user id when flagged and non-null, then Stop.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("setVehicleSuspensionTuningValue_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (__isset.tuningValue) {
            field.Name = "tuningValue";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(TuningValue);
            oprot.WriteFieldEnd();
          }
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: TuningValue 0 assigned explicitly prints as
      /// setVehicleSuspensionTuningValue_args(TuningValue: 0), because the flag, not the value,
      /// decides.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("setVehicleSuspensionTuningValue_args(");
        bool __first = true;
        if (__isset.tuningValue) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("TuningValue: ");
          __sb.Append(TuningValue);
        }
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class setVehicleSuspensionTuningValue_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Bool return value at field 0; its flag separates a received false from no value.
      /// </summary>
      private bool _success;
      /// <summary>
      /// Exception slots 1 to 3, with the same types and IDs as the engine tuning result.
      /// </summary>
      private ItemNotOwnedException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public setVehicleSuspensionTuningValue_result() {
      }
      public bool Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }
      public ItemNotOwnedException Ex1 {
        get {
          return _ex1;
        }
        set {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }
      public Jalrivik.Api.InternalErrorException Ex2 {
        get {
          return _ex2;
        }
        set {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }
      public Jalrivik.Api.BadRequestException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// Field 0 must be Bool and fields 1 to 3 must be Structs; anything else is skipped and
      /// leaves its slot unset.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new ItemNotOwnedException();
                  Ex1.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex2 = new Jalrivik.Api.InternalErrorException();
                  Ex2.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new Jalrivik.Api.BadRequestException();
                  Ex3.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Single-slot output in the order Success, Ex1, Ex2, Ex3. Example: with Ex1 and Ex3 flagged
      /// and Success unset, only field 1 (ItemNotOwnedException) is written.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("setVehicleSuspensionTuningValue_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.ex1) {
            if (Ex1 != null) {
              field.Name = "Ex1";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              Ex1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex2) {
            if (Ex2 != null) {
              field.Name = "Ex2";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              Ex2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.ex3) {
            if (Ex3 != null) {
              field.Name = "Ex3";
              field.Type = global::Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              Ex3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints a flagged Success as True or False, then each flagged, non-null exception through
      /// its own ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("setVehicleSuspensionTuningValue_result(");
        bool __first = true;
        if (this.__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
  }
}

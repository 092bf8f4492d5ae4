/*
 * Defines the wire structs for a group of service calls: request structs named with _args and
 * reply structs named with _result, all read and written through the Thrift protocol API. Every
 * property setter raises a matching flag in the public __isset struct. Write emits only fields
 * whose flag is raised, and reference values only when they are also non-null. Read restores those
 * fields by field ID until the stop marker and skips unknown or mistyped fields, so writing one
 * instance and reading into a fresh one reproduces the same values and flags. A _result carries
 * its outcome at field ID 0 and its declared exceptions at IDs 1 and up; Write sends at most one
 * of these slots, chosen by a fixed priority, while ToString prints every flagged one.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    [global::System.Serializable]
    public partial class acceptNotification_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Backing fields start out null; only the property setters below raise the matching __isset
      /// flag, so code that assigns these fields directly leaves them invisible to Write and
      /// ToString.
      /// </summary>
      private string _userId;
      private string _udid;
      private string _token;
      /// <summary>
      /// Public, mutable flag set with one entry per property; a new instance has every flag false,
      /// and callers may lower a flag to drop a field from Write and ToString without clearing the
      /// stored value.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// Each flag records that the property was assigned, not that it holds a value: assigning
        /// null still raises it, which is why Write and ToString test for null as well.
        /// </summary>
        public bool userId;
        public bool udid;
        public bool token;
      }
      /// <summary>
      /// Leaves all three strings null and all flags false, so writing a fresh instance yields only
      /// the struct framing and the stop marker.
      /// </summary>
      public acceptNotification_args() {
      }
      public string UserId {
        get {
          return _userId;
        }
        set {
          // The flag is raised before the value is stored, and nothing in this class lowers it
          // again, so a later null assignment leaves the field flagged but still unwritten.
          __isset.userId = true;
          this._userId = value;
        }
      }
      public string Udid {
        get {
          return _udid;
        }
        set {
          __isset.udid = true;
          this._udid = value;
        }
      }
      public string Token {
        get {
          return _token;
        }
        set {
          __isset.token = true;
          this._token = value;
        }
      }
      /// <summary>
      /// Fills properties from iprot until the stop marker; fields absent from the input keep
      /// whatever value and flag the instance already had, so reading into a reused object can mix
      /// old and new data.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        // Paired with the decrement in the finally block so the protocol's depth counter stays
        // balanced even when a read throws partway through.
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          // Wire order does not matter: each field is dispatched by its ID alone, and if the same
          // ID arrives twice the later value overwrites the earlier one.
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // The stop marker ends the struct; without this break the loop would go on reading
            // past the struct into whatever follows in the stream.
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                // Field 1 is accepted only with the string type; for example, an I32 under ID 1 is
                // skipped, leaving UserId null and __isset.userId false.
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Udid = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Token = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // IDs other than 1, 2 and 3 are consumed by Skip, so the reader stays positioned at
              // the start of the next field instead of failing.
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Runs after every field, whether it was read or skipped, so each ReadFieldBegin is
            // matched by an end call.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          // Runs on normal exit and on exceptions alike, undoing the increment made on entry.
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Emits fields in ascending ID order, each only when it is both flagged and non-null, then
      /// the stop marker that Read relies on; the depth counter is balanced the same way as in
      /// Read.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          // Read ignores the struct descriptor returned by ReadStructBegin, so this name does not
          // affect decoding; only the field IDs and types below do.
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("acceptNotification_args");
          oprot.WriteStructBegin(struc);
          // One TField object is reused for every field, with Name, Type and ID overwritten before
          // each WriteFieldBegin.
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Example: with UserId = "u1" and Token = "t1" set and Udid never assigned, fields 1 and
          // 3 are written and field 2 is absent, so the reading side keeps Udid null with its flag
          // false.
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            // These IDs must stay equal to the case labels in Read; renumbering one side makes the
            // other skip the field as unknown or mistyped.
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          if (Udid != null && __isset.udid) {
            field.Name = "udid";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Udid);
            oprot.WriteFieldEnd();
          }
          if (Token != null && __isset.token) {
            field.Name = "token";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Token);
            oprot.WriteFieldEnd();
          }
          // Written unconditionally, even when no field was emitted, because Read loops until it
          // meets this marker.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints only fields that are non-null and flagged, in ID order; for the example above the
      /// result is acceptNotification_args(UserId: u1, Token: t1).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("acceptNotification_args(");
        bool __first = true;
        if (UserId != null && __isset.userId) {
          // __first suppresses the separator before whichever field is printed first, so no
          // leading comma appears when earlier fields are skipped.
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        if (Udid != null && __isset.udid) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Udid: ");
          __sb.Append(Udid);
        }
        if (Token != null && __isset.token) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Token: ");
          __sb.Append(Token);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class acceptNotification_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply slots: a bool outcome under field ID 0 and two exception structs under IDs 1 and 2;
      /// Write emits at most one of them.
      /// </summary>
      private bool _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// For the bool result, this flag is the only way to tell a returned false from no result
        /// at all, since both leave _success false.
        /// </summary>
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      /// <summary>
      /// Nothing is flagged on construction, so writing a fresh instance produces an empty struct
      /// with only the stop marker.
      /// </summary>
      public acceptNotification_result() {
      }
      public bool Success {
        get {
          return _success;
        }
        set {
          // Setting Success raises its flag even when the value is false, which is what makes
          // Write emit field 0 for a false outcome.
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
      /// Decodes whichever of fields 0, 1 and 2 are present; if several arrive, all are stored and
      /// flagged, though Write on this instance would re-emit only the first by priority.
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
                // Field 0 is taken only as a Bool; any other type under ID 0 is skipped and
                // Success stays unflagged.
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // A fresh exception object is created for each occurrence and then reads its own
                  // fields from the same stream, adding one level to the protocol's recursion
                  // depth.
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
      /// Writes at most one field, chosen by the first raised flag in the order Success, Ex1, Ex2;
      /// a flagged Success hides any flagged exception.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("acceptNotification_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // No null test here because Success is a bool; for instance, Success = false still
          // writes field 0 carrying false.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.ex1) {
            // Ex1 is written only when it is flagged and non-null; a flagged null Ex1 produces no
            // field at all, and Ex2 is not considered because the else-if chain has already
            // matched.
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
          // Closes the struct whether or not a field was written, so an empty reply still reads
          // back as a struct with no flags raised.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Unlike Write, lists every flagged field rather than only the first, so an instance with
      /// both Success and Ex1 set prints both, as in acceptNotification_result(Success: True, Ex1:
      /// ...).
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("acceptNotification_result(");
        bool __first = true;
        if (this.__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          // StringBuilder.Append(bool) renders the value as True or False.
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
    public partial class stopNotification_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The only request value, carried under field ID 1.
      /// </summary>
      private string _token;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// Stays false until Token is assigned, either through the setter or by Read finding a
        /// string under ID 1.
        /// </summary>
        public bool token;
      }
      /// <summary>
      /// Token starts null and unflagged, so a fresh instance writes no fields.
      /// </summary>
      public stopNotification_args() {
      }
      public string Token {
        get {
          return _token;
        }
        set {
          __isset.token = true;
          this._token = value;
        }
      }
      /// <summary>
      /// Reads a string under ID 1 into Token; every other field, and ID 1 with a non-string type,
      /// is skipped, so an input holding no usable field leaves the instance unchanged.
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
                  // Going through the property raises __isset.token, so a value read here is
                  // written back out if the same instance is written again.
                  Token = iprot.ReadString();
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
      /// Emits Token as field 1 when it is non-null and flagged; otherwise only the struct framing
      /// and the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("stopNotification_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Token != null && __isset.token) {
            field.Name = "token";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Token);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Yields stopNotification_args() when Token is unset or null, and
      /// stopNotification_args(Token: ...) otherwise.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("stopNotification_args(");
        bool __first = true;
        if (Token != null && __isset.token) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Token: ");
          __sb.Append(Token);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class stopNotification_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Same reply layout as acceptNotification_result: bool under ID 0, InternalErrorException
      /// under ID 1, BadRequestException under ID 2.
      /// </summary>
      private bool _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// Distinguishes an explicit false outcome from an absent one; both leave _success at
        /// false.
        /// </summary>
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      /// <summary>
      /// All slots start unflagged, and Ex1 and Ex2 start null.
      /// </summary>
      public stopNotification_result() {
      }
      public bool Success {
        get {
          return _success;
        }
        set {
          // Raised on any assignment, so the last assigned value wins while the flag stays up.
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
      /// Stores every recognised field present in the input, creating new objects for the exception
      /// slots; fields not present keep their prior state.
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
                // Only a Bool under ID 0 becomes Success; a mismatched type is skipped rather than
                // treated as an error.
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Each exception slot gets a new object that reads its own nested struct, so a
                  // previous Ex1 instance is replaced, not updated.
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
      /// Writes only the first flagged slot in the priority Success, Ex1, Ex2, then the stop
      /// marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("stopNotification_result");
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
            // Reached only when Success is unflagged; Ex1 then takes precedence over Ex2 even if
            // both are flagged.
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
      /// Prints a flagged Success unconditionally and each exception only when it is also non-null;
      /// an empty instance gives stopNotification_result().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("stopNotification_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class refreshNotificationToken_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Two token strings: OldToken travels as field 1 and NewToken as field 2.
      /// </summary>
      private string _oldToken;
      private string _newToken;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// The flags are independent, so either token can be sent without the other.
        /// </summary>
        public bool oldToken;
        public bool newToken;
      }
      /// <summary>
      /// Both tokens start null and unflagged.
      /// </summary>
      public refreshNotificationToken_args() {
      }
      public string OldToken {
        get {
          return _oldToken;
        }
        set {
          // Raised even for a null value; Write still drops a null token, so such a field never
          // reaches the wire.
          __isset.oldToken = true;
          this._oldToken = value;
        }
      }
      public string NewToken {
        get {
          return _newToken;
        }
        set {
          __isset.newToken = true;
          this._newToken = value;
        }
      }
      /// <summary>
      /// Decodes IDs 1 and 2 as strings into OldToken and NewToken; anything else is skipped.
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
                  // Example: an input with only field 2 set to "b" leaves OldToken null and
                  // unflagged, while NewToken becomes "b" and flagged.
                  OldToken = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  NewToken = iprot.ReadString();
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
      /// Writes OldToken, then NewToken, each only when non-null and flagged; for OldToken = "a"
      /// with NewToken assigned null, only field 1 appears.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("refreshNotificationToken_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (OldToken != null && __isset.oldToken) {
            field.Name = "oldToken";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OldToken);
            oprot.WriteFieldEnd();
          }
          if (NewToken != null && __isset.newToken) {
            field.Name = "newToken";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NewToken);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: OldToken = "a" and NewToken = "b" print refreshNotificationToken_args(OldToken:
      /// a, NewToken: b); with OldToken unset it prints refreshNotificationToken_args(NewToken: b)
      /// with no leading comma.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("refreshNotificationToken_args(");
        bool __first = true;
        if (OldToken != null && __isset.oldToken) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OldToken: ");
          __sb.Append(OldToken);
        }
        if (NewToken != null && __isset.newToken) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewToken: ");
          __sb.Append(NewToken);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class refreshNotificationToken_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply slots: bool outcome as field 0, InternalErrorException as field 1,
      /// BadRequestException as field 2.
      /// </summary>
      private bool _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      /// <summary>
      /// Starts with no flags raised, which Write renders as an empty struct.
      /// </summary>
      public refreshNotificationToken_result() {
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
      /// Reads all recognised fields present; if both field 0 and an exception arrive, each is
      /// stored and flagged.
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
                  // Assigning through Success raises its flag even when false is read, so a
                  // decoded false is not confused with a missing result.
                  Success = iprot.ReadBool();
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
                  // The nested struct is consumed entirely by Ex2.Read before the loop continues
                  // with the next field of this struct.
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
      /// Selects one slot to send: Success if flagged, else Ex1, else Ex2, with each exception sent
      /// only if non-null; the rest are left out.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("refreshNotificationToken_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            // Writes the bool directly; once this branch is taken, no exception slot is written,
            // whatever its flag.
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Reports every flagged field, so its output may list more than Write would send.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("refreshNotificationToken_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class markNotificationsRead_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Single string request value, sent as field 1.
      /// </summary>
      private string _token;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool token;
      }
      /// <summary>
      /// A fresh instance has Token null, so Write emits nothing beyond the stop marker until Token
      /// is assigned.
      /// </summary>
      public markNotificationsRead_args() {
      }
      public string Token {
        get {
          return _token;
        }
        set {
          // Raised before the store, even for null.
          __isset.token = true;
          this._token = value;
        }
      }
      /// <summary>
      /// Fills Token only from a string under ID 1; the depth counter is incremented here and
      /// restored in finally.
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
                  Token = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Keeps the field framing balanced for fields that were read and for fields that were
            // skipped.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Writes field 1 only when Token is non-null and flagged.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("markNotificationsRead_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Token != null && __isset.token) {
            field.Name = "token";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Token);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints markNotificationsRead_args(Token: ...) when Token is flagged and non-null, else
      /// markNotificationsRead_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("markNotificationsRead_args(");
        bool __first = true;
        if (Token != null && __isset.token) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Token: ");
          __sb.Append(Token);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class markNotificationsRead_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Bool outcome at ID 0 with two exception slots at IDs 1 and 2, the same shape as the other
      /// notification replies.
      /// </summary>
      private bool _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      /// <summary>
      /// No slot is flagged at first.
      /// </summary>
      public markNotificationsRead_result() {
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
      /// Dispatches IDs 0 to 2 to the matching slot and skips everything else, including a known ID
      /// carrying the wrong type.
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
                  // A Bool at ID 0 sets Success and raises its flag.
                  Success = iprot.ReadBool();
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
                  // Replaces any previous Ex2 with a new object filled from the stream.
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
      /// Emits a single slot by the flag priority Success, Ex1, Ex2; if Ex1 is flagged but null,
      /// nothing at all is written before the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("markNotificationsRead_result");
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Lists each flagged slot, with exceptions only when non-null, separated by commas.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("markNotificationsRead_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class changeEmail_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply with four slots: bool outcome at ID 0, UserAlreadyExistsServiceException at 1,
      /// InternalErrorException at 2 and BadRequestException at 3.
      /// </summary>
      private bool _success;
      /// <summary>
      /// Named without a namespace prefix, unlike the Jalrivik.Api exceptions beside it, so it is
      /// resolved from the enclosing scope.
      /// </summary>
      private UserAlreadyExistsServiceException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// Only this flag tells a returned false apart from an absent outcome.
        /// </summary>
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      /// <summary>
      /// All four slots start unflagged, and the exception slots start null.
      /// </summary>
      public changeEmail_result() {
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
      public UserAlreadyExistsServiceException Ex1 {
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
      /// Reads IDs 0 to 3; each exception slot gets a new object that parses its own nested struct,
      /// and unrecognised or mistyped fields are skipped.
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
                  // Only a Bool under ID 0 is accepted as the outcome.
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Same create-then-Read pattern as the other slots; the nested read raises the
                  // recursion depth by one more level.
                  Ex1 = new UserAlreadyExistsServiceException();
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
      /// Writes one slot by the priority Success, Ex1, Ex2, Ex3; a lower slot is emitted only when
      /// every higher flag is down.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("changeEmail_result");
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
            // Reached only when Success is unflagged; for example, Ex1 and Ex3 both flagged and
            // non-null write only field 1.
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
            // Last fallback; if no flag is raised at all, only the stop marker follows.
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
      /// Prints all flagged slots, so with Ex1 and Ex3 both set the text contains both, even though
      /// Write sends only Ex1.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("changeEmail_result(");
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
    public partial class changeUsername_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Three string parameters, sent as fields 1, 2 and 3 in that order.
      /// </summary>
      private string _username;
      private string _password;
      private string _newUsername;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// One independent flag per parameter; a fresh instance has all three down.
        /// </summary>
        public bool username;
        public bool password;
        public bool newUsername;
      }
      /// <summary>
      /// All three strings start null.
      /// </summary>
      public changeUsername_args() {
      }
      public string Username {
        get {
          return _username;
        }
        set {
          // Raised on every assignment, including null.
          __isset.username = true;
          this._username = value;
        }
      }
      public string Password {
        get {
          return _password;
        }
        set {
          __isset.password = true;
          this._password = value;
        }
      }
      public string NewUsername {
        get {
          return _newUsername;
        }
        set {
          __isset.newUsername = true;
          this._newUsername = value;
        }
      }
      /// <summary>
      /// Maps IDs 1 to 3 to Username, Password and NewUsername when the type is string; other
      /// fields are skipped.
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
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Password = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  // Reading through the setter marks NewUsername as present, so a write-then-read
                  // round trip keeps its flag.
                  NewUsername = iprot.ReadString();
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
      /// Writes each parameter in ID order when it is non-null and flagged; for example, Username
      /// and NewUsername set with Password unset gives fields 1 and 3 only.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("changeUsername_args");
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
          if (Password != null && __isset.password) {
            field.Name = "password";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Password);
            oprot.WriteFieldEnd();
          }
          if (NewUsername != null && __isset.newUsername) {
            field.Name = "newUsername";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NewUsername);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Includes each flagged, non-null parameter by name, in ID order, separated by commas.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("changeUsername_args(");
        bool __first = true;
        if (Username != null && __isset.username) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Username: ");
          __sb.Append(Username);
        }
        if (Password != null && __isset.password) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Password: ");
          __sb.Append(Password);
        }
        if (NewUsername != null && __isset.newUsername) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewUsername: ");
          __sb.Append(NewUsername);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class changeUsername_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Same four-slot layout as changeEmail_result: bool at ID 0, then
      /// UserAlreadyExistsServiceException, InternalErrorException and BadRequestException at IDs 1
      /// to 3.
      /// </summary>
      private bool _success;
      private UserAlreadyExistsServiceException _ex1;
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
      /// <summary>
      /// Starts empty, with no flags raised.
      /// </summary>
      public changeUsername_result() {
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
      public UserAlreadyExistsServiceException Ex1 {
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
      /// Decodes any of the four slots present; several may be stored together if the input carries
      /// them.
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
                  // A fresh exception object reads its nested struct, replacing any earlier Ex1.
                  Ex1 = new UserAlreadyExistsServiceException();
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
      /// Sends only the highest-priority flagged slot, in the order Success, Ex1, Ex2, Ex3.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("changeUsername_result");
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
            // Ex1 beats Ex2 and Ex3 when several are flagged; a flagged null Ex1 ends the chain
            // without writing any field.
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
      /// The output can list several slots, unlike Write.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("changeUsername_result(");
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
    public partial class suggestUsername_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The struct has no parameters, so this flag set has no members.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
      }
      /// <summary>
      /// Nothing to initialise; every instance is equivalent.
      /// </summary>
      public suggestUsername_args() {
      }
      /// <summary>
      /// With no known IDs, every field up to the stop marker is skipped, so any input struct
      /// decodes to the same empty request.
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
      /// Emits only the struct framing and the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("suggestUsername_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Always returns suggestUsername_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("suggestUsername_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class suggestUsername_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply slots: a string outcome at ID 0, plus InternalErrorException and BadRequestException
      /// at IDs 1 and 2.
      /// </summary>
      private string _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      /// <summary>
      /// All slots start null and unflagged.
      /// </summary>
      public suggestUsername_result() {
      }
      public string Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          // Raised even for null; Write then emits nothing for Success and, because of the else-if
          // chain, no exception either.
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
      /// Reads a string at ID 0 and the two exception structs at IDs 1 and 2, skipping anything
      /// else.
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
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  // Only a string-typed field 0 fills Success; other types are skipped and the
                  // flag stays down.
                  Success = iprot.ReadString();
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
      /// Picks one slot to write, Success first; unlike the bool replies, Success also needs a
      /// non-null value to be emitted.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("suggestUsername_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            // Example: Success flagged with value null and Ex1 flagged too writes no field,
            // because the chain has already matched the Success branch.
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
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
      /// Requires Success to be both flagged and non-null before printing it, matching the null
      /// check in Write.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("suggestUsername_result(");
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
    public partial class getConversionProductList_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// No request parameters, so there is nothing to flag.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
      }
      public getConversionProductList_args() {
      }
      /// <summary>
      /// Every field encountered is skipped until the stop marker, so extra fields sent by a peer
      /// are accepted and discarded.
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
      /// The request body is just an empty struct.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getConversionProductList_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Always prints getConversionProductList_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getConversionProductList_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getConversionProductList_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// On success the reply is a list of ConversionProduct structs at ID 0; the exception slots
      /// sit at IDs 1 and 2.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.InApp.ConversionProduct> _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getConversionProductList_result() {
      }
      /// <summary>
      /// Assigning a list stores that reference, so later changes to the same list are what Write
      /// will send.
      /// </summary>
      public global::System.Collections.Generic.List<global::Jalrivik.Belberen.InApp.ConversionProduct> Success {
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
      /// Rebuilds the list from the stream and reads the exception slots; a list field always
      /// replaces the previous Success list with a new one.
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
                    // Created and flagged before any element is read; a header with count 0 still
                    // leaves a non-null empty list and a raised flag.
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.InApp.ConversionProduct>();
                    // The header supplies the element count that bounds the loop below.
                    global::Thrift.Protocol.TList _list32 = iprot.ReadListBegin();
                    // Example: a header with count 2 reads two ConversionProduct structs and adds
                    // them in wire order, so Success[0] is the first one sent.
                    for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
                    {
                      global::Jalrivik.Belberen.InApp.ConversionProduct _elem34;
                      // Each element is a new object that parses its own struct from the stream; a
                      // failure mid-list leaves Success holding the elements read so far.
                      _elem34 = new global::Jalrivik.Belberen.InApp.ConversionProduct();
                      _elem34.Read(iprot);
                      Success.Add(_elem34);
                    }
                    // Closes the list framing opened by ReadListBegin before the field end is
                    // read.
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
      /// Writes one slot by flag priority; for the list, a header with element type Struct and the
      /// current Count comes first, followed by each element in list order.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getConversionProductList_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The header count must equal the number of elements written after it, since the
                // reader loops exactly that many times.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.InApp.ConversionProduct _iter35 in Success)
                {
                  // Each element must be non-null, since its own Write is called to frame it as a
                  // nested struct.
                  _iter35.Write(oprot);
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
      /// Prints the list through StringBuilder.Append(object), followed by any flagged, non-null
      /// exceptions.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getConversionProductList_result(");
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
    public partial class purchaseCurrencyConversion_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request made of a user identifier string at ID 1 and a ConversionProduct struct at ID 2.
      /// </summary>
      private string _userId;
      private global::Jalrivik.Belberen.InApp.ConversionProduct _product;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool userId;
        /// <summary>
        /// Raised whenever Product is assigned, including by Read.
        /// </summary>
        public bool product;
      }
      /// <summary>
      /// Both parameters start null and unflagged.
      /// </summary>
      public purchaseCurrencyConversion_args() {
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
      public global::Jalrivik.Belberen.InApp.ConversionProduct Product {
        get {
          return _product;
        }
        set {
          __isset.product = true;
          this._product = value;
        }
      }
      /// <summary>
      /// Reads UserId as a string and Product as a nested struct; a mistyped field under either ID
      /// is skipped without error.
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
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // A new ConversionProduct is created on each occurrence and then reads its own
                  // fields, so any earlier Product object is replaced rather than updated.
                  Product = new global::Jalrivik.Belberen.InApp.ConversionProduct();
                  Product.Read(iprot);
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
      /// Writes UserId, then Product, each only when non-null and flagged; Product frames itself as
      /// a nested struct through its own Write.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("purchaseCurrencyConversion_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          if (Product != null && __isset.product) {
            field.Name = "product";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Product.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// The product's text comes from its own ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("purchaseCurrencyConversion_args(");
        bool __first = true;
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        if (Product != null && __isset.product) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Product: ");
          __sb.Append(Product== null ? "<null>" : Product.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class purchaseCurrencyConversion_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply slots: a Player struct at ID 0, then InsufficientFundsException,
      /// InternalErrorException, BadRequestException and NotFoundException at IDs 1 to 4.
      /// </summary>
      private global::Jalrivik.Belberen.Player.Player _success;
      /// <summary>
      /// Named without a namespace prefix, unlike the Jalrivik.Api exceptions beside it, so it is
      /// resolved from the enclosing scope.
      /// </summary>
      private InsufficientFundsException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      private Jalrivik.Api.NotFoundException _ex4;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      /// <summary>
      /// Every slot starts null and unflagged.
      /// </summary>
      public purchaseCurrencyConversion_result() {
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
      public InsufficientFundsException Ex1 {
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
      /// <summary>
      /// Decodes any of the five slots present, creating a new object for each and letting it read
      /// its nested struct.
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
                  // The Player result replaces any earlier one; its own Read consumes the nested
                  // struct.
                  Success = new global::Jalrivik.Belberen.Player.Player();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new InsufficientFundsException();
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
      /// Writes at most one slot, the first flagged in the order Success, Ex1, Ex2, Ex3, Ex4, and
      /// only if its value is non-null; otherwise only the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("purchaseCurrencyConversion_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            // Example: Success flagged but null while Ex1 holds an exception writes no field,
            // because the chain stops at this branch.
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
            // Reached only when all four higher flags are down.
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
      /// Lists every slot that is flagged and non-null, so it may show more than Write would send.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("purchaseCurrencyConversion_result(");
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
    public partial class GetInAppProductList_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// No parameters; the flag struct has no members.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
      }
      public GetInAppProductList_args() {
      }
      /// <summary>
      /// Skips every field until the stop marker, so any input decodes to the same empty request.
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
      /// Sends just an empty struct.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("GetInAppProductList_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Always prints GetInAppProductList_args().
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetInAppProductList_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class GetInAppProductList_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Success carries a list of InAppProduct structs at ID 0; InternalErrorException and
      /// BadRequestException sit at IDs 1 and 2.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.InApp.InAppProduct> _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      /// <summary>
      /// Starts with a null list and no flags.
      /// </summary>
      public GetInAppProductList_result() {
      }
      public global::System.Collections.Generic.List<global::Jalrivik.Belberen.InApp.InAppProduct> Success {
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
      /// Rebuilds Success as a new list whenever field 0 arrives as a list; the other slots are
      /// read as nested structs.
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
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.InApp.InAppProduct>();
                    global::Thrift.Protocol.TList _list36 = iprot.ReadListBegin();
                    // Reads exactly as many InAppProduct structs as the header announces; a count
                    // of 0 leaves an empty but flagged list.
                    for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
                    {
                      global::Jalrivik.Belberen.InApp.InAppProduct _elem38;
                      _elem38 = new global::Jalrivik.Belberen.InApp.InAppProduct();
                      // Each element parses its own struct before being appended, so a failure
                      // mid-list leaves Success holding the elements read so far.
                      _elem38.Read(iprot);
                      Success.Add(_elem38);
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
      /// The list is written only when Success is flagged and non-null; the header carries the
      /// Struct element type and Count, and the elements follow in list order.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("GetInAppProductList_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The header count and the number of elements written must agree, since Read loops
                // exactly Count times.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.InApp.InAppProduct _iter39 in Success)
                {
                  _iter39.Write(oprot);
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
      /// Appends the list through StringBuilder.Append(object), then any flagged, non-null
      /// exceptions.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetInAppProductList_result(");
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
    public partial class purchasedInAppProduct_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request made of a user identifier string at ID 1 and an InAppProduct struct at ID 2.
      /// </summary>
      private string _userId;
      private global::Jalrivik.Belberen.InApp.InAppProduct _product;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool userId;
        public bool product;
      }
      /// <summary>
      /// Both parameters start null and unflagged.
      /// </summary>
      public purchasedInAppProduct_args() {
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
      public global::Jalrivik.Belberen.InApp.InAppProduct Product {
        get {
          return _product;
        }
        set {
          __isset.product = true;
          this._product = value;
        }
      }
      /// <summary>
      /// Reads UserId as a string and Product as a nested InAppProduct; mistyped or unknown fields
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
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  UserId = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Replaces any earlier Product with a new object that reads the nested struct.
                  Product = new global::Jalrivik.Belberen.InApp.InAppProduct();
                  Product.Read(iprot);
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
      /// Example: UserId = "u1" with Product never assigned writes only field 1, so the reader ends
      /// with Product null and unflagged.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("purchasedInAppProduct_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (UserId != null && __isset.userId) {
            field.Name = "userId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserId);
            oprot.WriteFieldEnd();
          }
          if (Product != null && __isset.product) {
            field.Name = "product";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Product.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints UserId and the product's own ToString text when each is flagged and non-null.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("purchasedInAppProduct_args(");
        bool __first = true;
        if (UserId != null && __isset.userId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("UserId: ");
          __sb.Append(UserId);
        }
        if (Product != null && __isset.product) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Product: ");
          __sb.Append(Product== null ? "<null>" : Product.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class purchasedInAppProduct_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Same reply shape as purchaseCurrencyConversion_result: a Player at ID 0 and four exception
      /// slots at IDs 1 to 4.
      /// </summary>
      private global::Jalrivik.Belberen.Player.Player _success;
      private InsufficientFundsException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      private Jalrivik.Api.NotFoundException _ex4;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool ex4;
      }
      /// <summary>
      /// All five slots start null and unflagged.
      /// </summary>
      public purchasedInAppProduct_result() {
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
      public InsufficientFundsException Ex1 {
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
      /// <summary>
      /// Stores each of the five slots found in the input; a mistyped field under a known ID is
      /// skipped rather than reported.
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
                  // The Player result is created fresh and filled by its own Read.
                  Success = new global::Jalrivik.Belberen.Player.Player();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex1 = new InsufficientFundsException();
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
      /// Sends the first flagged slot in the order Success, Ex1 to Ex4, and only if its value is
      /// non-null.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("purchasedInAppProduct_result");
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
            // Last fallback; with no flag raised, the reply holds just the stop marker.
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
      /// Prints each slot that is flagged and non-null, in ID order.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("purchasedInAppProduct_result(");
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
  }
}

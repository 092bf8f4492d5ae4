/*
 * Defines the Thrift argument and result structs for the account-settings calls of
 * BelberenService: five argument structs carry the request strings and four result structs carry a
 * bool reply or one of several exception structs. Every struct follows one pattern. Each property
 * setter records presence in a public Isset flag set. Write emits only fields that are present,
 * each under a numeric field ID, and ends with a stop marker. Read loops over incoming fields by
 * ID until it meets that stop marker. Peers decode by these IDs and types, so changing an ID or a
 * type breaks compatibility with them.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    [global::System.Serializable]
    public partial class changePassword_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request for changePassword, with three string fields under IDs 1 (username), 2 (old
      /// password) and 3 (new password). Each field has a private backing field paired with a flag
      /// in __isset.
      /// </summary>
      private string _username;
      private string _oldPassword;
      private string _newPassword;
      /// <summary>
      /// Presence flags. They are set to true by the property setters, and Read also sets them
      /// because it assigns through those setters. Nothing in this class clears them. A caller that
      /// sets a flag back to false makes Write and ToString skip that field, even though the value
      /// is still stored.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        /// <summary>
        /// Flags default to false, so a newly constructed instance reports every field as absent.
        /// </summary>
        public bool username;
        public bool oldPassword;
        public bool newPassword;
      }
      /// <summary>
      /// Leaves every string null and every flag false. Writing such an instance emits only the
      /// stop marker, which produces an empty struct on the wire.
      /// </summary>
      public changePassword_args() {
      }
      public string Username {
        get {
          return _username;
        }
        // The flag is set even when the value is null. Write still drops a null string because it
        // also tests for null, so assigning null has the same wire effect as never assigning,
        // while the flag reads true.
        set {
          __isset.username = true;
          this._username = value;
        }
      }
      public string OldPassword {
        get {
          return _oldPassword;
        }
        set {
          __isset.oldPassword = true;
          this._oldPassword = value;
        }
      }
      public string NewPassword {
        get {
          return _newPassword;
        }
        set {
          __isset.newPassword = true;
          this._newPassword = value;
        }
      }
      /// <summary>
      /// Fills this instance from the protocol stream. The recursion depth is raised first and
      /// lowered in finally, so the count stays balanced even when a read throws partway through.
      /// Fields the stream does not contain keep whatever values and flags this instance already
      /// had, so reusing an instance can mix old and new data.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        iprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            // The loop ends only on a Stop field. Fields may arrive in any order. If an ID
            // repeats, each occurrence is assigned in turn, so the last one wins.
            field = iprot.ReadFieldBegin();
            if (field.Type == global::Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                // Accepted only when the wire type is String. Any other type is skipped by Skip,
                // which consumes that value so that the next ReadFieldBegin starts on a field
                // boundary.
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Username = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  OldPassword = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  NewPassword = iprot.ReadString();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs are skipped rather than rejected, so a struct carrying extra fields
              // from a peer with a wider definition can still be read.
              default: 
                global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Called after every field, including fields that were skipped, so the protocol's
            // begin and end calls stay paired.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        } finally {
          iprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Serializes this instance. It writes fields in ID order 1, 2, 3, writing each one only if
      /// its flag is set and its value is non-null, and then writes the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("changePassword_args");
          oprot.WriteStructBegin(struc);
          // A single TField is reused for every field. Each block overwrites Name, Type and ID
          // before calling WriteFieldBegin, so none of these values carries over from the previous
          // field.
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Example: with Username "a" and NewPassword "b" set and OldPassword never assigned,
          // only fields 1 and 3 are written. A reader then leaves OldPassword null with its flag
          // false.
          if (Username != null && __isset.username) {
            field.Name = "username";
            field.Type = global::Thrift.Protocol.TType.String;
            // The reader dispatches on this ID and the String type, not on the name string set
            // just above.
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Username);
            oprot.WriteFieldEnd();
          }
          if (OldPassword != null && __isset.oldPassword) {
            field.Name = "oldPassword";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OldPassword);
            oprot.WriteFieldEnd();
          }
          if (NewPassword != null && __isset.newPassword) {
            field.Name = "newPassword";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NewPassword);
            oprot.WriteFieldEnd();
          }
          // The stop marker is required. Read keeps looping until it sees this marker, so without
          // it the reader would consume whatever bytes follow as further fields.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Lists only fields that are set and non-null, in ID order. Example: Username "u" and
      /// NewPassword "n" give "changePassword_args(Username: u, NewPassword: n)". An instance with
      /// nothing set gives "changePassword_args()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("changePassword_args(");
        bool __first = true;
        if (Username != null && __isset.username) {
          // __first keeps the separator off the first listed field, so a comma appears only
          // between entries.
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Username: ");
          __sb.Append(Username);
        }
        if (OldPassword != null && __isset.oldPassword) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OldPassword: ");
          __sb.Append(OldPassword);
        }
        if (NewPassword != null && __isset.newPassword) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewPassword: ");
          __sb.Append(NewPassword);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class changePassword_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply for changePassword: either the bool Success under ID 0, or one of three exception
      /// structs under IDs 1 (InvalidPasswordServiceException), 2 (InternalErrorException) and 3
      /// (BadRequestException).
      /// </summary>
      private bool _success;
      private InvalidPasswordServiceException _ex1;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      /// <summary>
      /// The success flag is what tells a false reply apart from no reply, because _success
      /// defaults to false.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public changePassword_result() {
      }
      /// <summary>
      /// Assigning false still marks success as present, and Write then transmits field 0 with the
      /// value false.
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
      public InvalidPasswordServiceException Ex1 {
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
      /// Reads the reply. Unlike Write, it accepts any combination of fields and sets each one it
      /// finds, so after Read more than one flag can be true.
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
                // The bool is accepted only under ID 0 with type Bool. Any other type under ID 0
                // is skipped, and Success stays unset.
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // A new exception object is assigned first, which also sets the flag, and is
                  // then filled by its own Read inside the current depth count. If that nested
                  // Read throws, Ex1 is left holding a partly filled object with its flag true.
                  Ex1 = new InvalidPasswordServiceException();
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
      /// Writes at most one field, chosen by the else-if order success, Ex1, Ex2, Ex3. Example:
      /// with Success true and Ex2 also set, only field 0 is written. If ex1 is flagged but Ex1 is
      /// null, no field is written and the later branches are not tried, so the struct holds just
      /// the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("changePassword_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Success is written whenever its flag is set, whatever its value. A false result
          // therefore still travels as field 0.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.ex1) {
            // An exception is written only when it is non-null. Its own Write then nests its
            // fields inside this struct.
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
          // This stop marker is written after whichever single branch ran, or alone if none ran.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Unlike Write, lists every present field rather than only the first by precedence. The bool
      /// appears as "True" or "False". Example: Success false and set gives
      /// "changePassword_result(Success: False)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("changePassword_result(");
        bool __first = true;
        if (this.__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        // An exception is listed only if it is flagged and non-null, and its own ToString supplies
        // the text after the label.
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
    public partial class recoverPassword_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request for recoverPassword, with a single string field: email under ID 1.
      /// </summary>
      private string _email;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool email;
      }
      public recoverPassword_args() {
      }
      public string Email {
        get {
          return _email;
        }
        set {
          __isset.email = true;
          this._email = value;
        }
      }
      /// <summary>
      /// Reads the request with the same field loop. Email is taken only from ID 1 with type
      /// String, and everything else is skipped.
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
                  Email = iprot.ReadString();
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
      /// Writes field 1 only when Email is set and non-null. Otherwise the struct is just the stop
      /// marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("recoverPassword_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Email != null && __isset.email) {
            field.Name = "email";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Email);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Example: Email "e" gives "recoverPassword_args(Email: e)". Unset or null gives
      /// "recoverPassword_args()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("recoverPassword_args(");
        bool __first = true;
        if (Email != null && __isset.email) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Email: ");
          __sb.Append(Email);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class recoverPassword_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply for recoverPassword: Success under ID 0, InternalErrorException under ID 1 and
      /// BadRequestException under ID 2. These IDs differ from changePassword_result, where the
      /// same two types sit under IDs 2 and 3, so each result must be read with its own class.
      /// </summary>
      private bool _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      /// <summary>
      /// Same presence rules as the other results: a set success flag with value false still means
      /// a false reply was present.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public recoverPassword_result() {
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
              // ID 0 must arrive as Bool to be read. A mismatched type is skipped, and Success
              // stays unset.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                // Each exception slot gets a fresh object whose own Read consumes the nested
                // struct, so no state from an earlier read carries into it.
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
      /// Precedence is success, then Ex1, then Ex2, and at most one field is emitted. A flagged but
      /// null exception stops the chain without writing anything.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("recoverPassword_result");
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
      /// Prints every present field in ID order, so a reply read with both success and an exception
      /// shows both.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("recoverPassword_result(");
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
    public partial class verifyUsername_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request for verifyUsername, carrying only the username string under ID 1.
      /// </summary>
      private string _username;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool username;
      }
      public verifyUsername_args() {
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
      /// Same field loop as the other requests. A repeated ID 1 overwrites the earlier value, and
      /// unknown or mistyped fields are skipped.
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
      /// Field 1 is written only if it is set and non-null. Then the stop marker closes the struct.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("verifyUsername_args");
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
      /// Example: Username "u" gives "verifyUsername_args(Username: u)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("verifyUsername_args(");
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
    public partial class verifyUsername_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply for verifyUsername, laid out exactly like recoverPassword_result: Success under 0,
      /// InternalErrorException under 1, BadRequestException under 2.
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
      public verifyUsername_result() {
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
      /// Sets Success only when field 0 arrives as Bool. A missing field 0 leaves Success false
      /// with its flag false, so check the flag before trusting the value.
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
                // The exception's flag is set before its nested Read runs. Reading therefore marks
                // Ex1 present even if the nested struct turns out empty.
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
      /// Emits only the first present field in the order success, Ex1, Ex2. Example: Ex1 and Ex2
      /// both set and success unset writes only field 1.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("verifyUsername_result");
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
      /// Lists all present fields, joined by ", ", inside "verifyUsername_result(...)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("verifyUsername_result(");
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
    public partial class verifyEmail_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request for verifyEmail, with one string field: email under ID 1. Its layout matches
      /// recoverPassword_args, but the struct name written on the wire differs.
      /// </summary>
      private string _email;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool email;
      }
      public verifyEmail_args() {
      }
      public string Email {
        get {
          return _email;
        }
        set {
          __isset.email = true;
          this._email = value;
        }
      }
      /// <summary>
      /// Email is taken only from ID 1 with type String. All other fields are consumed and ignored.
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
                  Email = iprot.ReadString();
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
      /// When Email is null or unset, the struct is written with no fields before the stop marker.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("verifyEmail_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (Email != null && __isset.email) {
            field.Name = "email";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Email);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Produces "verifyEmail_args(Email: …)" only when Email is set and non-null, and
      /// "verifyEmail_args()" otherwise.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("verifyEmail_args(");
        bool __first = true;
        if (Email != null && __isset.email) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Email: ");
          __sb.Append(Email);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class verifyEmail_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Reply for verifyEmail, with the same ID layout as verifyUsername_result: Success under 0,
      /// then the two exception structs under 1 and 2.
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
      public verifyEmail_result() {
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
      /// Reads every recognized field it meets. Values already held by a reused instance survive
      /// when the stream omits them.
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
              // ID 0 is read as a bool only when the wire type matches. Otherwise it is skipped.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Bool) {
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
      /// Same single-field precedence as the other results. The bool branch is checked first, so a
      /// set success hides any exception that is also set.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("verifyEmail_result");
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
      /// Example: Ex2 set to a non-null exception, with nothing else set, gives
      /// "verifyEmail_result(Ex2: " followed by that exception's own text and ")".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("verifyEmail_result(");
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
    public partial class changeEmail_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Request for changeEmail, with three string fields under IDs 1 (username), 2 (password) and
      /// 3 (new email).
      /// </summary>
      private string _username;
      private string _password;
      private string _newEmail;
      /// <summary>
      /// Presence flags for the three strings. Each is set by its property setter, and Read sets
      /// them through those same setters.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool username;
        public bool password;
        public bool newEmail;
      }
      public changeEmail_args() {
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
      public string Password {
        get {
          return _password;
        }
        set {
          __isset.password = true;
          this._password = value;
        }
      }
      public string NewEmail {
        get {
          return _newEmail;
        }
        set {
          __isset.newEmail = true;
          this._newEmail = value;
        }
      }
      /// <summary>
      /// Dispatches on the IDs 1 to 3, each of which must arrive as String. Any other ID or type is
      /// skipped, and ReadFieldEnd follows every field.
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
                // A string read here goes through the setter, so the username flag becomes true
                // even when the field arrives out of order.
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
                  NewEmail = iprot.ReadString();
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
      /// Writes fields in ID order, each only when its flag is set and its value non-null, so any
      /// subset of the three can be sent.
      /// </summary>
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("changeEmail_args");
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
          // Example: Username "u" and NewEmail "n" set, Password left null, writes fields 1 and 3.
          // A reader then leaves Password null with its flag false.
          if (Password != null && __isset.password) {
            field.Name = "password";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Password);
            oprot.WriteFieldEnd();
          }
          if (NewEmail != null && __isset.newEmail) {
            field.Name = "newEmail";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NewEmail);
            oprot.WriteFieldEnd();
          }
          // The stop marker ends the struct no matter how many fields were written, including
          // none.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Lists the present fields in ID order. Example: Username "u" and NewEmail "n" give
      /// "changeEmail_args(Username: u, NewEmail: n)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("changeEmail_args(");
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
        // The last entry still gets a leading ", " when an earlier field was printed, because
        // __first was cleared by that field.
        if (NewEmail != null && __isset.newEmail) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewEmail: ");
          __sb.Append(NewEmail);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
  }
}

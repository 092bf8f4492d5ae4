/*
 * Defines the argument and result structs that BelberenService exchanges for config, login and
 * signup, replays and races, social links, leaderboards and challenge lists; each struct reads and
 * writes itself field by field on a Thrift protocol. Every value has a private field, a property
 * whose setter raises a matching Isset flag, and a numbered wire id. Write sends only flagged
 * values, and Read assigns through the setters, so values absent from the stream stay unflagged.
 * Argument ids start at 1; results keep the return value at id 0 and declared exceptions after it,
 * and send at most one of them.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    [global::System.Serializable]
    public partial class getConfig_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The one argument, a ConfigRequest sent as field 1; until Request is assigned, Write emits
      /// an empty struct.
      /// </summary>
      private global::Jalrivik.Belberen.ConfigRequest _request;
      /// <summary>
      /// A public, mutable struct field, so code can lower a flag in place, as in __isset.request =
      /// false, to keep a value from being written without clearing the value itself.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool request;
      }
      public getConfig_args() {
      }
      public global::Jalrivik.Belberen.ConfigRequest Request {
        get {
          return _request;
        }
        set {
          // Raised even when the value assigned is null; Write guards against that case with its
          // own null test.
          __isset.request = true;
          this._request = value;
        }
      }
      /// <summary>
      /// Loops over fields until the stop marker. Field 1 is parsed only when tagged Struct; other
      /// ids, or id 1 with another wire type, are skipped whole, so extra or retyped fields from a
      /// peer are ignored instead of breaking the read.
      /// </summary>
      public void Read (global::Thrift.Protocol.TProtocol iprot) {
        // The Thrift library checks this counter against the protocol's recursion limit, so deeply
        // nested input ends in a protocol exception rather than a stack overflow.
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
                  // A fresh ConfigRequest is assigned, and flagged, before its contents are read;
                  // if that nested read throws, Request still holds the partly filled object.
                  Request = new global::Jalrivik.Belberen.ConfigRequest();
                  Request.Read(iprot);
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
          // In finally so the depth count drops back even when a read throws, which keeps later
          // reads on the same protocol object from hitting the limit early.
          iprot.DecrementRecursionDepth();
        }
      }
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getConfig_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Both tests matter: the flag alone would be true after Request = null, and calling
          // Write on null would throw.
          if (Request != null && __isset.request) {
            field.Name = "request";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Request.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // Ends the struct; the reading side loops until it meets this marker, so the marker must
          // follow every written field.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Gives "getConfig_args()" when nothing is set; otherwise it gives "getConfig_args(Request:
      /// " plus the nested ConfigRequest's own text and ")".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getConfig_args(");
        bool __first = true;
        if (Request != null && __isset.request) {
          // With a single field, __first is still true here, so no comma is ever added; the
          // pattern matters only in structs with several fields.
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getConfig_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// One reply to getConfig: a ConfigResponse at id 0, an InternalErrorException at id 1 or a
      /// BadRequestException at id 2. Read fills whichever ids arrive; Write picks one to send.
      /// </summary>
      private global::Jalrivik.Belberen.ConfigResponse _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      /// <summary>
      /// The setters raise these flags and this class never clears them, so reading a second reply
      /// into the same instance can leave flags from the first one standing.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getConfig_result() {
      }
      public global::Jalrivik.Belberen.ConfigResponse Success {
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
              // Id 0 is reserved for the return value; the declared exceptions take ids from 1 in
              // the order of the fields.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.ConfigResponse();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getConfig_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // The else-if chain sends one outcome, preferring Success, then Ex1, then Ex2: with
          // Success and Ex1 both flagged, Ex1 is dropped. A flagged but null Success also ends the
          // chain, so nothing is sent even if Ex1 is flagged.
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
          // A reply with no flagged outcome is still a valid struct, made of this marker alone.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Unlike Write, this lists every flagged, non-null outcome: a result that read both id 0 and
      /// id 1 prints "Success: ..." and then ", Ex1: ...".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getConfig_result(");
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
    public partial class login_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Email goes as field 1 and password as field 2, both Thrift strings, each with its own
      /// flag.
      /// </summary>
      private string _email;
      private string _password;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool email;
        public bool password;
      }
      public login_args() {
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
      public string Password {
        get {
          return _password;
        }
        set {
          __isset.password = true;
          this._password = value;
        }
      }
      /// <summary>
      /// The ids are handled independently: a stream holding only field 2 sets Password and leaves
      /// Email null and unflagged.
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
                // A field 1 tagged with another wire type, such as I32, is skipped instead of read
                // as text, and Email keeps whatever it held before.
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Email = iprot.ReadString();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("login_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Fields go out in id order; when Email is null or unflagged, only field 2 is sent.
          if (Email != null && __isset.email) {
            field.Name = "email";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Email);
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// With Email "a" and Password "b" set, this returns "login_args(Email: a, Password: b)";
      /// strings are appended directly, without quotes.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("login_args(");
        bool __first = true;
        if (Email != null && __isset.email) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Email: ");
          __sb.Append(Email);
        }
        if (Password != null && __isset.password) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Password: ");
          __sb.Append(Password);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class login_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The call-specific InvalidPasswordServiceException takes id 1, which pushes the
      /// internal-error and bad-request exceptions to ids 2 and 3.
      /// </summary>
      private global::Jalrivik.Belberen.LoginResponse _success;
      private InvalidPasswordServiceException _ex1;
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
      public login_result() {
      }
      public global::Jalrivik.Belberen.LoginResponse Success {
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
      /// Each id builds its own type: 1 gives InvalidPasswordServiceException, 2 gives
      /// InternalErrorException and 3 gives BadRequestException; a field with an id such as 4 is
      /// skipped by the default branch.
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
                  Success = new global::Jalrivik.Belberen.LoginResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("login_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Ex3 can be sent only when Success, Ex1 and Ex2 are all unflagged, since each earlier
          // branch ends the chain once its flag is up.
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// With only Ex1 set, the text is "login_result(Ex1: " plus the exception's ToString and ")";
      /// no leading comma appears, because __first is still true when Ex1 is reached.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("login_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class simpleSignup_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Holds no values: the Isset struct is empty, and the call carries nothing but the struct
      /// framing.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
      }
      public simpleSignup_args() {
      }
      /// <summary>
      /// Still walks the incoming struct to its stop marker and skips every field, so a peer that
      /// sends arguments leaves the stream positioned after them.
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("simpleSignup_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Always returns "simpleSignup_args()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("simpleSignup_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class simpleSignup_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returns a LoginResponse like login_result but declares no call-specific exception, so the
      /// shared internal-error and bad-request exceptions sit at ids 1 and 2 rather than 2 and 3.
      /// </summary>
      private global::Jalrivik.Belberen.LoginResponse _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public simpleSignup_result() {
      }
      public global::Jalrivik.Belberen.LoginResponse Success {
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
              // Here BadRequestException is id 2; in login_result and signup_result the same type
              // is id 3, and an id 3 field reaching this Read would be skipped.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.LoginResponse();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("simpleSignup_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // The same one-outcome rule applies: Success wins over Ex1, and Ex1 over Ex2.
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
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("simpleSignup_result(");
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
    public partial class signup_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Same ids and types as login_args; only the names passed to WriteStructBegin and
      /// WriteFieldBegin differ, and TBinaryProtocol, which ApiClient builds on, does not put those
      /// names on the wire.
      /// </summary>
      private string _email;
      private string _password;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool email;
        public bool password;
      }
      public signup_args() {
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
      public string Password {
        get {
          return _password;
        }
        set {
          __isset.password = true;
          this._password = value;
        }
      }
      /// <summary>
      /// Reads fields in whatever order they arrive; a field 2 before field 1 is handled the same
      /// as the reverse.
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
              case 2:
                if (field.Type == global::Thrift.Protocol.TType.String) {
                  Password = iprot.ReadString();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("signup_args");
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
          // Password is written under its own test, so it is sent even when Email is not.
          if (Password != null && __isset.password) {
            field.Name = "password";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Password);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints flagged, non-null values in id order; when only the password "b" is set, the text
      /// is "signup_args(Password: b)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("signup_args(");
        bool __first = true;
        if (Email != null && __isset.email) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Email: ");
          __sb.Append(Email);
        }
        if (Password != null && __isset.password) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Password: ");
          __sb.Append(Password);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class signup_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// UserAlreadyExistsServiceException takes id 1; internal-error and bad-request follow at 2
      /// and 3, the same ids login_result uses for them.
      /// </summary>
      private global::Jalrivik.Belberen.LoginResponse _success;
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
      public signup_result() {
      }
      public global::Jalrivik.Belberen.LoginResponse Success {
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
              // The value read at id 0 is a LoginResponse, the same type that login and
              // simpleSignup return.
              case 0:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Success = new global::Jalrivik.Belberen.LoginResponse();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("signup_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Sends one outcome, preferring Success, then Ex1, Ex2 and Ex3 in turn.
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Skips a flagged value that is null, so a result whose Success was set to null prints as
      /// "signup_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("signup_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class submitReplay_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Three arguments: player id at 1 and race id at 2 as strings, and the Replay struct at 3.
      /// ApiClient.SubmitReplay passes them in that order.
      /// </summary>
      private string _playerId;
      private string _raceId;
      private global::Jalrivik.Belberen.Gameplay.Replay _replay;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool raceId;
        public bool replay;
      }
      public submitReplay_args() {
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
      public global::Jalrivik.Belberen.Gameplay.Replay Replay {
        get {
          return _replay;
        }
        set {
          __isset.replay = true;
          this._replay = value;
        }
      }
      /// <summary>
      /// Each id requires its own wire type, String for 1 and 2 and Struct for 3; a mismatch is
      /// skipped and leaves that property untouched.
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
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  // Replay is created and flagged before its contents are read, so if the nested
                  // Read throws, this struct holds a partly filled Replay.
                  Replay = new global::Jalrivik.Belberen.Gameplay.Replay();
                  Replay.Read(iprot);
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("submitReplay_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Each field is tested on its own: with PlayerId and Replay set but no RaceId, only ids
          // 1 and 3 are sent.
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
          if (Replay != null && __isset.replay) {
            field.Name = "replay";
            field.Type = global::Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Replay.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// With ids "p1" and "r1", the text is "submitReplay_args(PlayerId: p1, RaceId: r1, Replay: "
      /// followed by the Replay's own text and ")".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("submitReplay_args(");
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
        if (Replay != null && __isset.replay) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Replay: ");
          __sb.Append(Replay== null ? "<null>" : Replay.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class submitReplay_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returns a Race at id 0; InvalidChallengeStateServiceException is the call-specific
      /// exception at id 1, ahead of the shared ones at 2 and 3.
      /// </summary>
      private global::Jalrivik.Belberen.Gameplay.Race _success;
      private InvalidChallengeStateServiceException _ex1;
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
      public submitReplay_result() {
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
      /// <summary>
      /// Reads every outcome it finds, so a reply carrying both id 0 and id 1 ends with both
      /// Success and Ex1 flagged.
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
                  Success = new global::Jalrivik.Belberen.Gameplay.Race();
                  Success.Read(iprot);
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // A struct-typed id 1 becomes a new InvalidChallengeStateServiceException, which
              // then reads its own fields from the same protocol.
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("submitReplay_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Precedence runs Success, Ex1, Ex2, Ex3; only the first flagged outcome is considered,
          // and it is sent only if it is non-null.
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Lists the outcomes in id order, each followed by its own ToString; an empty result prints
      /// "submitReplay_result()".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("submitReplay_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class quitRace_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The same two string ids as the first two fields of submitReplay_args, without a replay;
      /// ApiClient.quitRace passes player id, then race id.
      /// </summary>
      private string _playerId;
      private string _raceId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool raceId;
      }
      public quitRace_args() {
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
      /// Fields 1 and 2 are read only as strings; anything else, including an id 3, is skipped.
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("quitRace_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A null PlayerId is left out rather than sent as an empty string, so the receiver finds
          // field 1 missing.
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
      /// With both ids set, for example "p1" and "r1", the text is "quitRace_args(PlayerId: p1,
      /// RaceId: r1)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("quitRace_args(");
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
    public partial class quitRace_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Laid out exactly like submitReplay_result: a Race at id 0,
      /// InvalidChallengeStateServiceException at 1, internal-error at 2 and bad-request at 3.
      /// </summary>
      private global::Jalrivik.Belberen.Gameplay.Race _success;
      private InvalidChallengeStateServiceException _ex1;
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
      public quitRace_result() {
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
      /// <summary>
      /// Fields can arrive in any order, because the switch matches each one by id, not by
      /// position.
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("quitRace_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // At most one outcome is written; a flagged exception is reached only when every earlier
          // flag is down.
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Separators come from __first: the first printed outcome has no leading comma, and later
      /// ones get ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("quitRace_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getReplays_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The one list argument here: replay ids go as field 1, a Thrift list of strings.
      /// </summary>
      private global::System.Collections.Generic.List<string> _replayIds;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool replayIds;
      }
      public getReplays_args() {
      }
      public global::System.Collections.Generic.List<string> ReplayIds {
        get {
          return _replayIds;
        }
        set {
          // The caller's list is stored by reference, so ids added to it after assigning and
          // before Write change what is sent.
          __isset.replayIds = true;
          this._replayIds = value;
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
              case 1:
                if (field.Type == global::Thrift.Protocol.TType.List) {
                  {
                    // A new list replaces any earlier one on each read, so ids from a previous
                    // read are not merged in.
                    ReplayIds = new global::System.Collections.Generic.List<string>();
                    // The header gives the element count, and the loop reads exactly that many
                    // strings; a count of 0 leaves an empty but flagged list.
                    global::Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                    for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                    {
                      string _elem2;
                      _elem2 = iprot.ReadString();
                      ReplayIds.Add(_elem2);
                    }
                    iprot.ReadListEnd();
                  }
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getReplays_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          if (ReplayIds != null && __isset.replayIds) {
            field.Name = "replayIds";
            field.Type = global::Thrift.Protocol.TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
              // The header records String as the element type and the list's Count at this moment;
              // the foreach can throw if the list changes while it runs.
              oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, ReplayIds.Count));
              foreach (string _iter3 in ReplayIds)
              {
                oprot.WriteString(_iter3);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getReplays_args(");
        bool __first = true;
        if (ReplayIds != null && __isset.replayIds) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ReplayIds: ");
          // Appending a List<string> adds its type name, not its ids, because List<T> keeps
          // object's ToString.
          __sb.Append(ReplayIds);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getReplays_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Has no id 1: the exceptions sit at 2 and 3, so a field 1 in a reply falls to the default
      /// branch and is skipped.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Replay> _success;
      private Jalrivik.Api.InternalErrorException _ex2;
      private Jalrivik.Api.BadRequestException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex2;
        public bool ex3;
      }
      public getReplays_result() {
      }
      public global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Replay> Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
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
                // Success is rebuilt from the list header: a count of 3 reads three Replay structs
                // in order, each into a new object, and then the list end.
                if (field.Type == global::Thrift.Protocol.TType.List) {
                  {
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Replay>();
                    global::Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                    for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                    {
                      global::Jalrivik.Belberen.Gameplay.Replay _elem6;
                      _elem6 = new global::Jalrivik.Belberen.Gameplay.Replay();
                      _elem6.Read(iprot);
                      Success.Add(_elem6);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Id 2 is the internal-error exception here, the same id it has in the results whose
              // call-specific exception holds id 1.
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getReplays_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A flagged empty list is still written, as a header with count 0; only a null list is
          // left out.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The header tags the elements as Struct, and each Replay writes itself in list
                // order.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Gameplay.Replay _iter7 in Success)
                {
                  _iter7.Write(oprot);
                }
                oprot.WriteListEnd();
              }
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
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getReplays_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          // Here too the list appends as its type name, so the text shows that a list came back
          // but not its replays.
          __sb.Append(Success);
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
    public partial class getSocialConnections_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// A single argument, the player id, sent as string field 1.
      /// </summary>
      private string _playerId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
      }
      public getSocialConnections_args() {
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
      /// Only id 1 with String type sets PlayerId; every other field is skipped up to the stop
      /// marker.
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getSocialConnections_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // The id is sent only when it is flagged and non-null; ApiClient.GetSocialConnections
          // reads it from the player it is given.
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
      /// With PlayerId "p1", the text is "getSocialConnections_args(PlayerId: p1)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getSocialConnections_args(");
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
    public partial class getSocialConnections_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Success is a SocialConnections struct; only the shared exceptions follow, internal-error
      /// at 1 and bad-request at 2.
      /// </summary>
      private global::Jalrivik.Belberen.Player.SocialConnections _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getSocialConnections_result() {
      }
      public global::Jalrivik.Belberen.Player.SocialConnections Success {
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
      /// Id 0 must be tagged Struct to become a SocialConnections; a differently tagged id 0 is
      /// skipped, and Success stays unflagged.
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
                  Success = new global::Jalrivik.Belberen.Player.SocialConnections();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getSocialConnections_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Checks Success first, then Ex1, then Ex2; a flagged but null Success sends an empty
          // struct.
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
      /// Prints only values that are both flagged and non-null, in id order.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getSocialConnections_result(");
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
    public partial class getPlayer_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The same single player id at field 1 as getSocialConnections_args, written under the
      /// struct name "getPlayer_args".
      /// </summary>
      private string _playerId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
      }
      public getPlayer_args() {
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
      /// Reads until the stop marker; a repeated field 1 overwrites PlayerId, so the last copy in
      /// the stream wins.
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getPlayer_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Skips field 1 when PlayerId is null, even if the setter raised its flag.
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
      /// An unset id prints as "getPlayer_args()", with no null placeholder.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPlayer_args(");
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
    public partial class getPlayer_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The shared exceptions come first here, internal-error at 1 and bad-request at 2, and the
      /// call-specific InvalidSocialConnectionException comes last at 3, the reverse of
      /// login_result's order.
      /// </summary>
      private global::Jalrivik.Belberen.Player.Player _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      private InvalidSocialConnectionException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public getPlayer_result() {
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
      public InvalidSocialConnectionException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// Ids are matched strictly: an InvalidSocialConnectionException must arrive at id 3, since
      /// id 1 always becomes an InternalErrorException.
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
              // Id 3 builds an InvalidSocialConnectionException and lets it read its own fields.
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new InvalidSocialConnectionException();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getPlayer_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Because the else-if chain tests ids in order, InvalidSocialConnectionException is
          // chosen only when none of the other three outcomes is flagged.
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
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// A result holding only Ex2 prints "getPlayer_result(Ex2: BadRequestException())", using
      /// that exception's fixed text.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPlayer_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class addFriend_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Two string ids: the acting player at 1 and the other player at 2. ApiClient.AddFriend
      /// passes the local player's id first and the friend's id second.
      /// </summary>
      private string _playerId;
      private string _friendId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool friendId;
      }
      public addFriend_args() {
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
      public string FriendId {
        get {
          return _friendId;
        }
        set {
          __isset.friendId = true;
          this._friendId = value;
        }
      }
      /// <summary>
      /// Both ids are strings matched by number, so the two fields are read correctly even when the
      /// stream sends them in swapped order.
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
                  FriendId = iprot.ReadString();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("addFriend_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // The ids are written independently; with FriendId unset, only field 1 goes out.
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          if (FriendId != null && __isset.friendId) {
            field.Name = "friendId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FriendId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Gives for example "addFriend_args(PlayerId: p1, FriendId: p2)"; the ", " appears only
      /// after a first field has printed.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("addFriend_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (FriendId != null && __isset.friendId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FriendId: ");
          __sb.Append(FriendId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class addFriend_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Success is a PlayerConnectionState, a value-type enum, so it travels as an I32 and cannot
      /// be null; before any read it holds the enum's zero value.
      /// </summary>
      private global::Jalrivik.Belberen.Player.PlayerConnectionState _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      private InvalidSocialConnectionException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public addFriend_result() {
      }
      public global::Jalrivik.Belberen.Player.PlayerConnectionState Success {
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
      public InvalidSocialConnectionException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// The exceptions keep getPlayer_result's order: internal-error at 1, bad-request at 2 and
      /// InvalidSocialConnectionException at 3.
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
                // The raw integer is cast without a range check, so a number matching no member is
                // kept; for example, 7 becomes (PlayerConnectionState)7.
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  Success = (global::Jalrivik.Belberen.Player.PlayerConnectionState)iprot.ReadI32();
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
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new InvalidSocialConnectionException();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("addFriend_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Unlike the struct results, there is no null test here: once flagged, Success is always
          // written, even when it holds the zero value.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            // Converted back to its underlying int for the I32 field.
            oprot.WriteI32((int)Success);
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
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("addFriend_result(");
        bool __first = true;
        // Tested on the flag alone; the enum prints by member name, or as its number when no
        // member matches.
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
    public partial class removeFriend_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The same pair of ids, in the same order, as addFriend_args; ApiClient.RemoveFriend also
      /// puts the local player first.
      /// </summary>
      private string _playerId;
      private string _friendId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool friendId;
      }
      public removeFriend_args() {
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
      public string FriendId {
        get {
          return _friendId;
        }
        set {
          __isset.friendId = true;
          this._friendId = value;
        }
      }
      /// <summary>
      /// Unknown ids and mistyped fields are skipped, so only ids 1 and 2 sent as strings reach the
      /// properties.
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
                  FriendId = iprot.ReadString();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("removeFriend_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Writes field 1 and then field 2, each only when it is flagged and non-null.
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          if (FriendId != null && __isset.friendId) {
            field.Name = "friendId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FriendId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Prints the two ids in field order, as in "removeFriend_args(PlayerId: p1, FriendId: p2)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("removeFriend_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (FriendId != null && __isset.friendId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FriendId: ");
          __sb.Append(FriendId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class removeFriend_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Returns a PlayerConnectionState, with the same exception ids as addFriend_result.
      /// </summary>
      private global::Jalrivik.Belberen.Player.PlayerConnectionState _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      private InvalidSocialConnectionException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public removeFriend_result() {
      }
      public global::Jalrivik.Belberen.Player.PlayerConnectionState Success {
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
      public InvalidSocialConnectionException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// Fields are matched by id; an I32 at id 0 sets Success and raises its flag, even when the
      /// value is 0.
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
                // Cast straight from the wire integer, with no check that a member with that value
                // exists.
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  Success = (global::Jalrivik.Belberen.Player.PlayerConnectionState)iprot.ReadI32();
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
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new InvalidSocialConnectionException();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("removeFriend_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A flagged Success is written before any exception is looked at, so an enum result and
          // an exception never travel together.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Success);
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
      /// Prints Success whenever its flag is up, since a value type has no null to test.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("removeFriend_result(");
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
    public partial class blockFriend_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// A third struct with the acting-player and other-player ids at 1 and 2, built the same way
      /// as addFriend_args.
      /// </summary>
      private string _playerId;
      private string _friendId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool friendId;
      }
      public blockFriend_args() {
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
      public string FriendId {
        get {
          return _friendId;
        }
        set {
          __isset.friendId = true;
          this._friendId = value;
        }
      }
      /// <summary>
      /// Matches fields by id and wire type; any other field is skipped until the stop marker.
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
                  FriendId = iprot.ReadString();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("blockFriend_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // PlayerId and FriendId are each written only when flagged and non-null.
          if (PlayerId != null && __isset.playerId) {
            field.Name = "playerId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PlayerId);
            oprot.WriteFieldEnd();
          }
          if (FriendId != null && __isset.friendId) {
            field.Name = "friendId";
            field.Type = global::Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FriendId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// Gives "blockFriend_args(PlayerId: p1, FriendId: p2)" with both ids set, and
      /// "blockFriend_args()" with neither.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("blockFriend_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (FriendId != null && __isset.friendId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FriendId: ");
          __sb.Append(FriendId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class blockFriend_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The same shape as addFriend_result: a PlayerConnectionState at id 0, then internal-error,
      /// bad-request and InvalidSocialConnectionException at ids 1 to 3.
      /// </summary>
      private global::Jalrivik.Belberen.Player.PlayerConnectionState _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      private InvalidSocialConnectionException _ex3;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
      }
      public blockFriend_result() {
      }
      public global::Jalrivik.Belberen.Player.PlayerConnectionState Success {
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
      public InvalidSocialConnectionException Ex3 {
        get {
          return _ex3;
        }
        set {
          __isset.ex3 = true;
          this._ex3 = value;
        }
      }
      /// <summary>
      /// Each outcome read raises its flag; the struct-typed exceptions are rebuilt as new objects
      /// on every read.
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
                // The enum is taken from the raw I32 as is.
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  Success = (global::Jalrivik.Belberen.Player.PlayerConnectionState)iprot.ReadI32();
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
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.Struct) {
                  Ex3 = new InvalidSocialConnectionException();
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("blockFriend_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // The enum Success needs only its flag to be written; the exception branches also need a
          // non-null object.
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Success);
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
      /// As in the other enum results, Success prints on its flag alone.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("blockFriend_result(");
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
    public partial class getLeaderboard_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// One string and three value fields: player id at 1, scope at 2 sent as the enum's I32,
      /// count at 3 and page at 4.
      /// </summary>
      private string _playerId;
      private global::Jalrivik.Belberen.LeaderboardsScope _scope;
      private int _count;
      private int _page;
      /// <summary>
      /// For value fields the flag is the only mark of presence, since 0 is a real value: a fresh
      /// instance sends none of them, while setting Count = 0 sends a 0.
      /// </summary>
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool scope;
        public bool count;
        public bool page;
      }
      public getLeaderboard_args() {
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
      public global::Jalrivik.Belberen.LeaderboardsScope Scope {
        get {
          return _scope;
        }
        set {
          __isset.scope = true;
          this._scope = value;
        }
      }
      public int Count {
        get {
          return _count;
        }
        set {
          __isset.count = true;
          this._count = value;
        }
      }
      public int Page {
        get {
          return _page;
        }
        set {
          __isset.page = true;
          this._page = value;
        }
      }
      /// <summary>
      /// Ids 2 to 4 must arrive as I32; a count sent with another type is skipped, and Count keeps
      /// its previous value.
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
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  // Scope is cast from the integer without a range check.
                  Scope = (global::Jalrivik.Belberen.LeaderboardsScope)iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  // Count and Page are plain ints taken as sent; no bound is applied here.
                  Count = iprot.ReadI32();
                } else { 
                  global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  Page = iprot.ReadI32();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getLeaderboard_args");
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
          // Value fields are written on their flags alone: with Scope set, Count = 10 and Page =
          // 2, ids 2, 3 and 4 carry the scope's number, 10 and 2.
          if (__isset.scope) {
            field.Name = "scope";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Scope);
            oprot.WriteFieldEnd();
          }
          if (__isset.count) {
            field.Name = "count";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Count);
            oprot.WriteFieldEnd();
          }
          if (__isset.page) {
            field.Name = "page";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Page);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// With only Count = 10 and Page = 2 set, the text is "getLeaderboard_args(Count: 10, Page:
      /// 2)"; __first keeps a leading comma out when PlayerId is absent.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getLeaderboard_args(");
        bool __first = true;
        if (PlayerId != null && __isset.playerId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PlayerId: ");
          __sb.Append(PlayerId);
        }
        if (__isset.scope) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Scope: ");
          __sb.Append(Scope);
        }
        if (__isset.count) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Count: ");
          __sb.Append(Count);
        }
        if (__isset.page) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Page: ");
          __sb.Append(Page);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }
    [global::System.Serializable]
    public partial class getLeaderboard_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Success is a list of Player structs; the shared exceptions follow at ids 1 and 2.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Player.Player> _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getLeaderboard_result() {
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
      /// Reads until the stop marker and fills whichever outcomes the reply holds.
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
                // Success is assigned before its elements are read, and each Player is added only
                // after its own Read, so if one element fails, Success is left holding the players
                // read before it.
                if (field.Type == global::Thrift.Protocol.TType.List) {
                  {
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Player.Player>();
                    global::Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                    for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                    {
                      global::Jalrivik.Belberen.Player.Player _elem10;
                      _elem10 = new global::Jalrivik.Belberen.Player.Player();
                      _elem10.Read(iprot);
                      Success.Add(_elem10);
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getLeaderboard_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A flagged list is written even when empty; a null one is left out.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                // The header count is Success.Count at this moment; the foreach can throw if the
                // list changes while it runs.
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Player.Player _iter11 in Success)
                {
                  _iter11.Write(oprot);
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
      /// The list appends as its type name, while the exceptions print through their own ToString.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getLeaderboard_result(");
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
    public partial class getPendingChallenges_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// A single player id at field 1, read and written like getPlayer_args under its own struct
      /// name.
      /// </summary>
      private string _playerId;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
      }
      public getPendingChallenges_args() {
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
      /// Only a String at id 1 becomes PlayerId; everything else is skipped.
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getPendingChallenges_args");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // Sent only when flagged and non-null, so a missing id reaches the receiver as an absent
          // field.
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
      /// Prints "getPendingChallenges_args(PlayerId: p1)" for the id "p1".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPendingChallenges_args(");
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
    public partial class getPendingChallenges_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Success is a list of Race structs, handled like the Player list of getLeaderboard_result.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race> _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getPendingChallenges_result() {
      }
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
      /// Ids 0 to 2 are recognised; any other field is skipped.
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
                    // Each Race is created, read from the protocol and then added; a header count
                    // of 0 gives an empty, flagged list.
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race>();
                    global::Thrift.Protocol.TList _list12 = iprot.ReadListBegin();
                    for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                    {
                      global::Jalrivik.Belberen.Gameplay.Race _elem14;
                      _elem14 = new global::Jalrivik.Belberen.Gameplay.Race();
                      _elem14.Read(iprot);
                      Success.Add(_elem14);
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getPendingChallenges_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // The Race list is written element by element after a Struct-typed header.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Gameplay.Race _iter15 in Success)
                {
                  _iter15.Write(oprot);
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
      /// Outcomes print in id order, separated by ", ".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPendingChallenges_result(");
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
    public partial class getOutgoingChallenges_args : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Player id at 1 and an integer count at 2.
      /// </summary>
      private string _playerId;
      private int _count;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool playerId;
        public bool count;
      }
      public getOutgoingChallenges_args() {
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
      /// Each of the two fields must match its expected wire type, String for 1 and I32 for 2.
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
                if (field.Type == global::Thrift.Protocol.TType.I32) {
                  // Count is taken as sent, with no bound applied here.
                  Count = iprot.ReadI32();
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
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getOutgoingChallenges_args");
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
          // Count goes out only when flagged, so an unset count is absent from the message rather
          // than sent as 0.
          if (__isset.count) {
            field.Name = "count";
            field.Type = global::Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Count);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        } finally {
          oprot.DecrementRecursionDepth();
        }
      }
      /// <summary>
      /// With PlayerId "p1" and Count 5, the text is "getOutgoingChallenges_args(PlayerId: p1,
      /// Count: 5)".
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getOutgoingChallenges_args(");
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
    public partial class getOutgoingChallenges_result : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The same shape as getPendingChallenges_result: a Race list at id 0, then internal-error at
      /// 1 and bad-request at 2.
      /// </summary>
      private global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race> _success;
      private Jalrivik.Api.InternalErrorException _ex1;
      private Jalrivik.Api.BadRequestException _ex2;
      public Isset __isset;
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
      }
      public getOutgoingChallenges_result() {
      }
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
      /// Reading an exception does not clear Success, so every outcome present in the reply ends up
      /// flagged.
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
                    Success = new global::System.Collections.Generic.List<global::Jalrivik.Belberen.Gameplay.Race>();
                    global::Thrift.Protocol.TList _list16 = iprot.ReadListBegin();
                    // The loop bound comes from the list header, so exactly that many Race structs
                    // are read before the list end.
                    for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
                    {
                      global::Jalrivik.Belberen.Gameplay.Race _elem18;
                      _elem18 = new global::Jalrivik.Belberen.Gameplay.Race();
                      _elem18.Read(iprot);
                      Success.Add(_elem18);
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
      public void Write(global::Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("getOutgoingChallenges_result");
          oprot.WriteStructBegin(struc);
          global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
          // A flagged, non-null Success is written and ends the chain; the exceptions are sent
          // only when Success is unflagged.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = global::Thrift.Protocol.TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Success.Count));
                foreach (global::Jalrivik.Belberen.Gameplay.Race _iter19 in Success)
                {
                  _iter19.Write(oprot);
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
      /// Prints the list's type name for Success, followed by any flagged exceptions.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("getOutgoingChallenges_result(");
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
  }
}

namespace Jalrivik.Log
{
	using System;

	[Serializable]
	public class LogItem : global::Thrift.Protocol.TBase
	{
		#if !SILVERLIGHT && !NETFX_CORE
		[Serializable]
		#endif
		public struct Isset {
			public bool ctype;
			public bool oldid;
			public bool title;
			public bool tags;
			public bool offensive;
			public bool category;
			public bool subtype;
			public bool id;
			public bool usage;
			public bool items;
			public bool isPublic;
			public bool intents;
			public bool isEditable;
			public bool hasDrawing;
			public bool hasText;
			public bool userText;
			public bool listType;
		}

		private sbyte _ctype;
		private int _oldid;
		private string _title;
		private System.Collections.Generic.List<string> _tags;
		private bool _offensive;
		private sbyte _category;
		private short _subtype;
		private string _id;
		private ItemUsage _usage;
		private System.Collections.Generic.List<LogItem> _items;
		private bool _isPublic;
		private System.Collections.Generic.List<Jalrivik.Model.Android.Intent> _intents;
		private bool _isEditable;
		private bool _hasDrawing;
		private bool _hasText;
		private string _userText;

		public sbyte Ctype
		{
			get
			{
				return _ctype;
			}
			set
			{
				__isset.ctype = true;
				this._ctype = value;
			}
		}

		public int Oldid
		{
			get
			{
				return _oldid;
			}
			set
			{
				__isset.oldid = true;
				this._oldid = value;
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				__isset.title = true;
				this._title = value;
			}
		}

		public System.Collections.Generic.List<string> Tags
		{
			get
			{
				return _tags;
			}
			set
			{
				__isset.tags = true;
				this._tags = value;
			}
		}

		public bool Offensive
		{
			get
			{
				return _offensive;
			}
			set
			{
				__isset.offensive = true;
				this._offensive = value;
			}
		}

		public sbyte Category
		{
			get
			{
				return _category;
			}
			set
			{
				__isset.category = true;
				this._category = value;
			}
		}

		public short Subtype
		{
			get
			{
				return _subtype;
			}
			set
			{
				__isset.subtype = true;
				this._subtype = value;
			}
		}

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

		public ItemUsage Usage
		{
			get
			{
				return _usage;
			}
			set
			{
				__isset.usage = true;
				this._usage = value;
			}
		}

		public System.Collections.Generic.List<LogItem> Items
		{
			get
			{
				return _items;
			}
			set
			{
				__isset.items = true;
				this._items = value;
			}
		}

		public bool IsPublic
		{
			get
			{
				return _isPublic;
			}
			set
			{
				__isset.isPublic = true;
				this._isPublic = value;
			}
		}

		public System.Collections.Generic.List<Jalrivik.Model.Android.Intent> Intents
		{
			get
			{
				return _intents;
			}
			set
			{
				__isset.intents = true;
				this._intents = value;
			}
		}

		public bool IsEditable
		{
			get
			{
				return _isEditable;
			}
			set
			{
				__isset.isEditable = true;
				this._isEditable = value;
			}
		}

		public bool HasDrawing
		{
			get
			{
				return _hasDrawing;
			}
			set
			{
				__isset.hasDrawing = true;
				this._hasDrawing = value;
			}
		}

		public bool HasText
		{
			get
			{
				return _hasText;
			}
			set
			{
				__isset.hasText = true;
				this._hasText = value;
			}
		}

		public string UserText
		{
			get
			{
				return _userText;
			}
			set
			{
				__isset.userText = true;
				this._userText = value;
			}
		}

		private int _listType;

		public int ListType
		{
			get
			{
				return _listType;
			}
			set
			{
				__isset.listType = true;
				this._listType = value;
			}
		}


		public Isset __isset;
		public LogItem() {
		}

		public void Read (global::Thrift.Protocol.TProtocol iprot)
		{
			iprot.IncrementRecursionDepth();
			try
			{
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
							if (field.Type == global::Thrift.Protocol.TType.Byte) {
								Ctype = iprot.ReadByte();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 2:
							if (field.Type == global::Thrift.Protocol.TType.I32) {
								Oldid = iprot.ReadI32();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 3:
							if (field.Type == global::Thrift.Protocol.TType.String) {
								Title = iprot.ReadString();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 4:
							if (field.Type == global::Thrift.Protocol.TType.List) {
								{
									Tags = new System.Collections.Generic.List<string>();
									global::Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
									for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
									{
										string _elem2;
										_elem2 = iprot.ReadString();
										Tags.Add(_elem2);
									}
									iprot.ReadListEnd();
								}
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 5:
							if (field.Type == global::Thrift.Protocol.TType.Bool) {
								Offensive = iprot.ReadBool();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 6:
							if (field.Type == global::Thrift.Protocol.TType.Byte) {
								Category = iprot.ReadByte();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 7:
							if (field.Type == global::Thrift.Protocol.TType.I16) {
								Subtype = iprot.ReadI16();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 8:
							if (field.Type == global::Thrift.Protocol.TType.String) {
								Id = iprot.ReadString();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 9:
							if (field.Type == global::Thrift.Protocol.TType.Struct) {
								Usage = new ItemUsage();
								Usage.Read(iprot);
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 10:
							if (field.Type == global::Thrift.Protocol.TType.List) {
								{
									Items = new System.Collections.Generic.List<LogItem>();
									global::Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
									for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
									{
										LogItem _elem5 = new LogItem();
										_elem5.Read(iprot);
										Items.Add(_elem5);
									}
									iprot.ReadListEnd();
								}
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 11:
							if (field.Type == global::Thrift.Protocol.TType.Bool) {
								IsPublic = iprot.ReadBool();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 12:
							if (field.Type == global::Thrift.Protocol.TType.List) {
								{
									Intents = new System.Collections.Generic.List<Jalrivik.Model.Android.Intent>();
									global::Thrift.Protocol.TList _list6 = iprot.ReadListBegin();
									for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
									{
										Jalrivik.Model.Android.Intent _elem8 = new Jalrivik.Model.Android.Intent();
										_elem8.Read(iprot);
										Intents.Add(_elem8);
									}
									iprot.ReadListEnd();
								}
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 13:
							if (field.Type == global::Thrift.Protocol.TType.Bool) {
								IsEditable = iprot.ReadBool();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 14:
							if (field.Type == global::Thrift.Protocol.TType.Bool) {
								HasDrawing = iprot.ReadBool();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 15:
							if (field.Type == global::Thrift.Protocol.TType.Bool) {
								HasText = iprot.ReadBool();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 16:
							if (field.Type == global::Thrift.Protocol.TType.String) {
								UserText = iprot.ReadString();
							} else { 
								global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 17:
							if (field.Type == global::Thrift.Protocol.TType.I32) {
								ListType = iprot.ReadI32();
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
			}
			finally
			{
				iprot.DecrementRecursionDepth();
			}
		}

		public void Write(global::Thrift.Protocol.TProtocol oprot) {
			oprot.IncrementRecursionDepth();
			try
			{
				global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("LogItem");
				oprot.WriteStructBegin(struc);
				global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
				if (__isset.ctype) {
					field.Name = "ctype";
					field.Type = global::Thrift.Protocol.TType.Byte;
					field.ID = 1;
					oprot.WriteFieldBegin(field);
					oprot.WriteByte(Ctype);
					oprot.WriteFieldEnd();
				}
				if (__isset.oldid) {
					field.Name = "oldid";
					field.Type = global::Thrift.Protocol.TType.I32;
					field.ID = 2;
					oprot.WriteFieldBegin(field);
					oprot.WriteI32(Oldid);
					oprot.WriteFieldEnd();
				}
				if (Title != null && __isset.title) {
					field.Name = "title";
					field.Type = global::Thrift.Protocol.TType.String;
					field.ID = 3;
					oprot.WriteFieldBegin(field);
					oprot.WriteString(Title);
					oprot.WriteFieldEnd();
				}
				if (Tags != null && __isset.tags) {
					field.Name = "tags";
					field.Type = global::Thrift.Protocol.TType.List;
					field.ID = 4;
					oprot.WriteFieldBegin(field);
					{
						oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, Tags.Count));
						foreach (string _iter9 in Tags)
						{
							oprot.WriteString(_iter9);
						}
						oprot.WriteListEnd();
					}
					oprot.WriteFieldEnd();
				}
				if (__isset.offensive) {
					field.Name = "offensive";
					field.Type = global::Thrift.Protocol.TType.Bool;
					field.ID = 5;
					oprot.WriteFieldBegin(field);
					oprot.WriteBool(Offensive);
					oprot.WriteFieldEnd();
				}
				if (__isset.category) {
					field.Name = "category";
					field.Type = global::Thrift.Protocol.TType.Byte;
					field.ID = 6;
					oprot.WriteFieldBegin(field);
					oprot.WriteByte(Category);
					oprot.WriteFieldEnd();
				}
				if (__isset.subtype) {
					field.Name = "subtype";
					field.Type = global::Thrift.Protocol.TType.I16;
					field.ID = 7;
					oprot.WriteFieldBegin(field);
					oprot.WriteI16(Subtype);
					oprot.WriteFieldEnd();
				}
				if (Id != null && __isset.id) {
					field.Name = "id";
					field.Type = global::Thrift.Protocol.TType.String;
					field.ID = 8;
					oprot.WriteFieldBegin(field);
					oprot.WriteString(Id);
					oprot.WriteFieldEnd();
				}
				if (Usage != null && __isset.usage) {
					field.Name = "usage";
					field.Type = global::Thrift.Protocol.TType.Struct;
					field.ID = 9;
					oprot.WriteFieldBegin(field);
					Usage.Write(oprot);
					oprot.WriteFieldEnd();
				}
				if (Items != null && __isset.items) {
					field.Name = "items";
					field.Type = global::Thrift.Protocol.TType.List;
					field.ID = 10;
					oprot.WriteFieldBegin(field);
					{
						oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Items.Count));
						foreach (LogItem _iter10 in Items)
						{
							_iter10.Write(oprot);
						}
						oprot.WriteListEnd();
					}
					oprot.WriteFieldEnd();
				}
				if (__isset.isPublic) {
					field.Name = "isPublic";
					field.Type = global::Thrift.Protocol.TType.Bool;
					field.ID = 11;
					oprot.WriteFieldBegin(field);
					oprot.WriteBool(IsPublic);
					oprot.WriteFieldEnd();
				}
				if (Intents != null && __isset.intents) {
					field.Name = "intents";
					field.Type = global::Thrift.Protocol.TType.List;
					field.ID = 12;
					oprot.WriteFieldBegin(field);
					{
						oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Intents.Count));
						foreach (Jalrivik.Model.Android.Intent _iter11 in Intents)
						{
							_iter11.Write(oprot);
						}
						oprot.WriteListEnd();
					}
					oprot.WriteFieldEnd();
				}
				if (__isset.isEditable) {
					field.Name = "isEditable";
					field.Type = global::Thrift.Protocol.TType.Bool;
					field.ID = 13;
					oprot.WriteFieldBegin(field);
					oprot.WriteBool(IsEditable);
					oprot.WriteFieldEnd();
				}
				if (__isset.hasDrawing) {
					field.Name = "hasDrawing";
					field.Type = global::Thrift.Protocol.TType.Bool;
					field.ID = 14;
					oprot.WriteFieldBegin(field);
					oprot.WriteBool(HasDrawing);
					oprot.WriteFieldEnd();
				}
				if (__isset.hasText) {
					field.Name = "hasText";
					field.Type = global::Thrift.Protocol.TType.Bool;
					field.ID = 15;
					oprot.WriteFieldBegin(field);
					oprot.WriteBool(HasText);
					oprot.WriteFieldEnd();
				}
				if (UserText != null && __isset.userText) {
					field.Name = "userText";
					field.Type = global::Thrift.Protocol.TType.String;
					field.ID = 16;
					oprot.WriteFieldBegin(field);
					oprot.WriteString(UserText);
					oprot.WriteFieldEnd();
				}
				if (__isset.listType) {
					field.Name = "listType";
					field.Type = global::Thrift.Protocol.TType.I32;
					field.ID = 17;
					oprot.WriteFieldBegin(field);
					oprot.WriteI32(ListType);
					oprot.WriteFieldEnd();
				}
				oprot.WriteFieldStop();
				oprot.WriteStructEnd();
			}
			finally
			{
				oprot.DecrementRecursionDepth();
			}
		}

		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LogItem(");
			bool __first = true;
			if (__isset.ctype) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Ctype: ");
				__sb.Append(Ctype);
			}
			if (__isset.oldid) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Oldid: ");
				__sb.Append(Oldid);
			}
			if (Title != null && __isset.title) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Title: ");
				__sb.Append(Title);
			}
			if (Tags != null && __isset.tags) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tags: ");
				__sb.Append(Tags);
			}
			if (__isset.offensive) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Offensive: ");
				__sb.Append(Offensive);
			}
			if (__isset.category) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Category: ");
				__sb.Append(Category);
			}
			if (__isset.subtype) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Subtype: ");
				__sb.Append(Subtype);
			}
			if (Id != null && __isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Usage != null && __isset.usage) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Usage: ");
				__sb.Append(Usage== null ? "<null>" : Usage.ToString());
			}
			if (Items != null && __isset.items) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Items: ");
				__sb.Append(Items);
			}
			if (__isset.isPublic) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("IsPublic: ");
				__sb.Append(IsPublic);
			}
			if (Intents != null && __isset.intents) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Intents: ");
				__sb.Append(Intents);
			}
			if (__isset.isEditable) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("IsEditable: ");
				__sb.Append(IsEditable);
			}
			if (__isset.hasDrawing) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HasDrawing: ");
				__sb.Append(HasDrawing);
			}
			if (__isset.hasText) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HasText: ");
				__sb.Append(HasText);
			}
			if (UserText != null && __isset.userText) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserText: ");
				__sb.Append(UserText);
			}
			if (__isset.listType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ListType: ");
				__sb.Append(ListType);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}

#pragma warning disable CS1591, CS0612
#region Designer generated code

using pb = global::ProtoBuf;
using System;
namespace protobuf {
	/// <summary>
	/// Field numbers 1 to 11 are required and 12 and 13 are optional, so a zero in the first eleven
	/// still costs bytes on the wire.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"achresult")]
	public class achresult : pb::IExtensible {
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so 300 becomes the two bytes AC 02,
		/// while any negative value takes ten bytes.
		/// </summary>
		private int _achone;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achone {
			get { return _achone; }
			set { _achone = value; }
		}

		private int _achtwo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"achtwo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achtwo {
			get { return _achtwo; }
			set { _achtwo = value; }
		}

		private int _achthree;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"achthree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achthree {
			get { return _achthree; }
			set { _achthree = value; }
		}

		private int _achfour;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"achfour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achfour {
			get { return _achfour; }
			set { _achfour = value; }
		}

		private int _achfive;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"achfive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achfive {
			get { return _achfive; }
			set { _achfive = value; }
		}

		private int _achsix;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"achsix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achsix {
			get { return _achsix; }
			set { _achsix = value; }
		}

		private int _achsenven;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"achsenven", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achsenven {
			get { return _achsenven; }
			set { _achsenven = value; }
		}

		private int _acheight;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"acheight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int acheight {
			get { return _acheight; }
			set { _acheight = value; }
		}

		private int _achnine;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"achnine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achnine {
			get { return _achnine; }
			set { _achnine = value; }
		}

		private int _achten;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"achten", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int achten {
			get { return _achten; }
			set { _achten = value; }
		}

		private int _acheleven;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"acheleven", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int acheleven {
			get { return _acheleven; }
			set { _acheleven = value; }
		}

		/// <summary>
		/// Because the default is zero and the field is optional, setting achtwelve to 0 sends
		/// nothing, and a reader cannot tell that apart from a sender that never set it.
		/// </summary>
		private int _achtwelve = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"achtwelve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int achtwelve {
			get { return _achtwelve; }
			set { _achtwelve = value; }
		}

		private int _achthriteen = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"achthriteen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int achthriteen {
			get { return _achthriteen; }
			set { _achthriteen = value; }
		}
		/// <summary>
		/// Holds fields whose numbers this class does not declare. Passing false for
		/// createIfMissing returns null when nothing was stored, and passing true allocates the
		/// holder on first use.
		/// </summary>
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The single required type field is always sent, so a request built with no assignment still
	/// carries type 0.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"C2S_GetAchieve")]
	public class C2S_GetAchieve : pb::IExtensible {
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pb::ProtoContract(Name=@"S2C_GetAchieve")]
	public class S2C_GetAchieve : pb::IExtensible {
		/// <summary>
		/// DataFormat.Default lets the library pick the encoding from the S2C_Result type, and as a
		/// required member it is written on every serialization.
		/// </summary>
		private S2C_Result _AchieveResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AchieveResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public S2C_Result AchieveResult {
			get { return _AchieveResult; }
			set { _AchieveResult = value; }
		}

		/// <summary>
		/// level and medalvalue are optional, while money between them is required, so money
		/// appears on the wire even when it is zero.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level {
			get { return _level; }
			set { _level = value; }
		}

		private int _money;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int money {
			get { return _money; }
			set { _money = value; }
		}

		private int _medalvalue = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"medalvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int medalvalue {
			get { return _medalvalue; }
			set { _medalvalue = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same single-field shape as C2S_GetAchieve, but registered under its own contract name,
	/// C2S_Chargebobby.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"C2S_Chargebobby")]
	public class C2S_Chargebobby : pb::IExtensible {
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

#pragma warning restore CS1591, CS0612
#endregion

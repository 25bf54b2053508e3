/*
 * Message classes for protobuf-net: each ProtoContract gives a message name, and each ProtoMember
 * fixes a field number, a wire format and whether the field is required. Every S2C_ reply other
 * than S2C_Result carries an S2C_Result at field 1, holding a success flag and error text.
 * C2S_RoomPlayerList and C2S_LoginActivity have no fields, so they encode as empty messages. Each
 * class keeps an extension object so that fields unknown to its contract are retained when a
 * message is read.
 */
namespace protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Chargebobby")]
  public class S2C_Chargebobby : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _ChargebobbyResult;
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it holds its default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChargebobbyResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result ChargebobbyResult
    {
      get { return _ChargebobbyResult; }
      set { _ChargebobbyResult = value; }
    }
    private int _xiongbi;
    /// <summary>
    /// TwosComplement is plain varint encoding: small non-negative amounts take few bytes, while
    /// any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"xiongbi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int xiongbi
    {
      get { return _xiongbi; }
      set { _xiongbi = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member: Extensible.GetExtensionObject creates the store in
    /// extensionObject only when createIfMissing is true, so messages without unknown fields carry
    /// none.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-less request, which serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_RoomPlayerList")]
  public class C2S_RoomPlayerList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_RoomPlayerList")]
  public class S2C_RoomPlayerList : global::ProtoBuf.IExtensible
  {
    public S2C_RoomPlayerList() {}
    
    private protobuf.S2C_Result _RoomResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoomResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result RoomResult
    {
      get { return _RoomResult; }
      set { _RoomResult = value; }
    }
    /// <summary>
    /// Get-only readonly list: protobuf-net adds decoded items to this existing list rather than
    /// replacing it, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.number> _roomid = new global::System.Collections.Generic.List<protobuf.number>();
    /// <summary>
    /// IsPacked=false writes each element as its own tagged entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.Default, IsPacked=false)]
    public global::System.Collections.Generic.List<protobuf.number> roomid
    {
      get { return _roomid; }
    }
    
    /// <summary>
    /// Repeated field without IsRequired: zero entries are simply absent on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.roomplayer> _roomplayernum = new global::System.Collections.Generic.List<protobuf.roomplayer>();
    [global::ProtoBuf.ProtoMember(3, Name=@"roomplayernum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.roomplayer> roomplayernum
    {
      get { return _roomplayernum; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"roomplayer")]
  public class roomplayer : global::ProtoBuf.IExtensible
  {
    private int _roomnums;
    /// <summary>
    /// Required varint count, written even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomnums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roomnums
    {
      get { return _roomnums; }
      set { _roomnums = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-less request, like C2S_RoomPlayerList.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_LoginActivity")]
  public class C2S_LoginActivity : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_LoginActivity")]
  public class S2C_LoginActivity : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _ActivityResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result ActivityResult
    {
      get { return _ActivityResult; }
      set { _ActivityResult = value; }
    }
    private int _money;
    /// <summary>
    /// Required amount, encoded as a varint at field 2 after the result block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Invitecode")]
  public class C2S_Invitecode : global::ProtoBuf.IExtensible
  {
    private string _code;
    /// <summary>
    /// Required string at field 1; it is written on every send.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Invitecode")]
  public class S2C_Invitecode : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _InviteResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"InviteResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result InviteResult
    {
      get { return _InviteResult; }
      set { _InviteResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   

   /// <summary>
   /// Status block embedded at field 1 of the reply messages.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Result")]
  public class S2C_Result : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The achievement handlers treat only 1 as success; any other value skips their updates.
    /// </summary>
    private int _issuccess;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"issuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int issuccess
    {
      get { return _issuccess; }
      set { _issuccess = value; }
    }
    /// <summary>
    /// Optional field: the initial value and the DefaultValue attribute match, so protobuf-net
    /// omits the field when it equals that default. A reply that lacks the field leaves the initial
    /// value in place rather than null.
    /// </summary>
    private string _errormessage = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"errormessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errormessage
    {
      get { return _errormessage; }
      set { _errormessage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

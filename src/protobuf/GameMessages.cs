/*
 * Message classes for the game's client and server protocol. Each class is mapped to the protobuf
 * wire format by protobuf-net attributes. Most S2C_ classes start with a nested S2C_Result at tag
 * 1 and put their data fields after it. The one-field classes near the top are the elements of the
 * repeated lists inside those replies. On the wire each property is known only by its ProtoMember
 * number, so changing a number breaks the exchange with the peer, while renaming a property does
 * not. A fresh object has 0 in its ints, "" in its strings, null in its nested messages and empty
 * lists.
 */
namespace protobuf {
  /// <summary>
  /// Wraps one int so that a list of ints can travel as a repeated message field; S2C_Hall.roomid
  /// is a list of these. number { id = 150 } serializes to 08 96 01: 0x08 is field 1 with the
  /// varint wire type, then 150 is written as the two-byte varint 96 01.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"number")]
  public class number : global::ProtoBuf.IExtensible
  {
    private int _id;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. A small non-negative value takes one or two
    /// bytes, but a negative one is sign-extended to 64 bits and takes ten, so id = -1 costs eleven
    /// bytes with its tag. IsRequired makes protobuf-net write the field even when it is 0, as 08
    /// 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Holds any fields that protobuf-net reads but that no ProtoMember here claims, and writes
    /// them back out on serialize. This lets a message from a peer that sends more fields survive a
    /// read and a re-send. It stays null until GetExtensionObject is called with createIfMissing
    /// true. Every class in this namespace carries the same field and method.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so it can be reached only through an IExtensible reference;
    /// protobuf-net calls it while reading and writing. With createIfMissing false it may return
    /// null; with true it allocates the store on the first call and returns that same store after
    /// that.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_Hall.Barbietype and laid out like number: rtype 4 encodes as 08 04.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"type")]
  public class type : global::ProtoBuf.IExtensible
  {
    private int _rtype;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rtype
    {
      get { return _rtype; }
      set { _rtype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element type shared by two lists, S2C_Hall.roommoney at tag 4 and S2C_Hall.Barbievalue at tag
  /// 5. Only the list's tag tells the two apart; the bean bytes themselves are identical.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"bean")]
  public class bean : global::ProtoBuf.IExtensible
  {
    private int _rbean;
    /// <summary>
    /// Required like the other wrapper ints, so a value of 0 still appears inside its list entry as
    /// 08 00 instead of an empty element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rbean", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rbean
    {
      get { return _rbean; }
      set { _rbean = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_SelectAward.Awardnum: one int per entry, written as tag 08 and then the varint.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"baby")]
  public class baby : global::ProtoBuf.IExtensible
  {
    private int _babynum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"babynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int babynum
    {
      get { return _babynum; }
      set { _babynum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_Catchrecordquery.sceneid, the list at tag 2 of that reply.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sceneids")]
  public class sceneids : global::ProtoBuf.IExtensible
  {
    private int _sid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sid
    {
      get { return _sid; }
      set { _sid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_Catchrecordquery.bobbytype at tag 3, in the same one-int layout as sceneids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"bobbytypes")]
  public class bobbytypes : global::ProtoBuf.IExtensible
  {
    private int _btype;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"btype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int btype
    {
      get { return _btype; }
      set { _btype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_Catchrecordquery.money at tag 4. Inside that list, moneys { money = 20 }
  /// becomes 22 02 08 14: the list tag, the element length, then the inner field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"moneys")]
  public class moneys : global::ProtoBuf.IExtensible
  {
    private int _money;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_Catchrecordquery.catchtime at tag 5. This is the only wrapper that holds a
  /// string instead of an int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"catchtimes")]
  public class catchtimes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as "" rather than null, so reading an entry that lacks the field yields "". As a
    /// required string, an empty value is still written, as 0a 00.
    /// </summary>
    private string _catchtime = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"catchtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string catchtime
    {
      get { return _catchtime; }
      set { _catchtime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element of S2C_Catchrecordquery.issuccess at tag 6; it carries one int, like sceneids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"issuccesss")]
  public class issuccesss : global::ProtoBuf.IExtensible
  {
    private int _suceess;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"suceess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int suceess
    {
      get { return _suceess; }
      set { _suceess = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One stored address, the element type of the AddressInfoResult lists in S2C_Backstage and
  /// S2C_QueryAddress. All five fields are required, so each one is written even when it holds 0 or
  /// "". For example, default 1, name "ab", empty telnumber and address, and addressid 7 encode as
  /// 08 01 12 02 61 62 1a 00 22 00 28 07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddressInfo")]
  public class AddressInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// default is a C# keyword, hence the @ on the property. The Name string keeps "default", and
    /// only tag 1 reaches the bytes.
    /// </summary>
    private int _default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"default", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int @default
    {
      get { return _default; }
      set { _default = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _telnumber = "";
    /// <summary>
    /// Strings use the length-delimited wire type. The length prefix counts UTF-8 bytes, not
    /// characters, so each character outside ASCII adds two or more bytes to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"telnumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string telnumber
    {
      get { return _telnumber; }
      set { _telnumber = value; }
    }
    private string _address = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address
    {
      get { return _address; }
      set { _address = value; }
    }
    /// <summary>
    /// Tag 5 with the varint wire type gives the tag byte 0x28. C2S_DeleteAddress has an int of the
    /// same name at its own tag 1.
    /// </summary>
    private int _addressid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"addressid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int addressid
    {
      get { return _addressid; }
      set { _addressid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields, so a fresh instance serializes to zero bytes. Those bytes cannot be told
  /// apart from any other empty message, so whatever carries it has to say which message it is.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"daifug")]
  public class daifug : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty like daifug. If bytes are read into it, every field they hold goes to the extension
  /// store and none reaches a property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"daifugnickname")]
  public class daifugnickname : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty message: zero bytes when written fresh, and anything read lands only in extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"daiurl")]
  public class daiurl : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free as well; the class adds nothing beyond the extension store every message here has.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"superior")]
  public class superior : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A request without fields: sending it means sending the message type alone. Serialized by
  /// itself, a fresh instance gives an empty byte array.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Achievement")]
  public class C2S_Achievement : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free request, paired by name with S2C_Catchrecordquery, the reply that carries the five
  /// record lists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Catchrecordquery")]
  public class C2S_Catchrecordquery : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free request, paired by name with S2C_Cinfo, whose reply holds fourteen fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Cinfo")]
  public class C2S_Cinfo : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free request, paired by name with S2C_QueryAddress and its list of AddressInfo entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_QueryAddress")]
  public class C2S_QueryAddress : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free request; the S2C_SelectAward reply of the same name carries the Awardnum list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_SelectAward")]
  public class C2S_SelectAward : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free request; S2C_Startgame, the reply of the same name, carries a result plus money and
  /// gametotal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Startgame")]
  public class C2S_Startgame : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free request; S2C_Hp, the reply of the same name, carries a result and remain.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Hp")]
  public class C2S_Hp : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One required int at tag 1. type 2 encodes as 08 02, and type 0 still costs two bytes, 08 00,
  /// because IsRequired forces it out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Award")]
  public class C2S_Award : global::ProtoBuf.IExtensible
  {
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One required int. addressid 300 encodes as 08 ac 02: 300 is 100101100 in binary, its low seven
  /// bits are 0x2c and with the continuation bit that gives ac, and the remaining 2 gives 02.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_DeleteAddress")]
  public class C2S_DeleteAddress : global::ProtoBuf.IExtensible
  {
    private int _addressid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"addressid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int addressid
    {
      get { return _addressid; }
      set { _addressid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same layout as C2S_Recharge: the same money value produces the same bytes in both, so only the
  /// chosen message type separates an exchange from a recharge.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Exchange")]
  public class C2S_Exchange : global::ProtoBuf.IExtensible
  {
    private int _money;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One required int at tag 1. money 1000 encodes as 08 e8 07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Recharge")]
  public class C2S_Recharge : global::ProtoBuf.IExtensible
  {
    private int _money;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single-int layout as C2S_Exitroom; roomid 3 encodes as 08 03 in either class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Joinroom")]
  public class C2S_Joinroom : global::ProtoBuf.IExtensible
  {
    private int _roomid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Laid out exactly like C2S_Joinroom, so the two carry identical bytes for the same roomid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Exitroom")]
  public class C2S_Exitroom : global::ProtoBuf.IExtensible
  {
    private int _roomid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shares tags 1 to 4 with AddressInfo (default, name, telnumber, address). Here tag 5 is type
  /// and tag 6 is number, where AddressInfo puts addressid at 5. Tag 5 is written with byte 28 and
  /// tag 6 with byte 30.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Backstage")]
  public class C2S_Backstage : global::ProtoBuf.IExtensible
  {
    private int _default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"default", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int @default
    {
      get { return _default; }
      set { _default = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _telnumber = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"telnumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string telnumber
    {
      get { return _telnumber; }
      set { _telnumber = value; }
    }
    private string _address = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address
    {
      get { return _address; }
      set { _address = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _number;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required ints at tags 1 to 3. sceneid 1, bobbytype 2 and issuccess 0 encode as 08 01 10
  /// 02 18 00; the trailing zero is still sent because the field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Catchrecordsave")]
  public class C2S_Catchrecordsave : global::ProtoBuf.IExtensible
  {
    private int _sceneid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sceneid
    {
      get { return _sceneid; }
      set { _sceneid = value; }
    }
    private int _bobbytype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bobbytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bobbytype
    {
      get { return _bobbytype; }
      set { _bobbytype = value; }
    }
    private int _issuccess;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"issuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int issuccess
    {
      get { return _issuccess; }
      set { _issuccess = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required strings. advice "hi" with qq and telnumber empty encodes as 0a 02 68 69 12 00
  /// 1a 00, so the empty fields still take two bytes each.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Feedback")]
  public class C2S_Feedback : global::ProtoBuf.IExtensible
  {
    private string _advice = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"advice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string advice
    {
      get { return _advice; }
      set { _advice = value; }
    }
    private string _qq = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"qq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string qq
    {
      get { return _qq; }
      set { _qq = value; }
    }
    private string _telnumber = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"telnumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string telnumber
    {
      get { return _telnumber; }
      set { _telnumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required strings. account "ab" with an empty password encodes as 0a 02 61 62 12 00;
  /// reading bytes that lack the password leaves it "", not null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Login")]
  public class C2S_Login : global::ProtoBuf.IExtensible
  {
    private string _account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five strings at tags 1 to 5 (tag bytes 0a, 12, 1a, 22, 2a), then channel as a varint at tag 6
  /// (byte 30). All six fields are written even when empty or 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_WechatLogin")]
  public class C2S_WechatLogin : global::ProtoBuf.IExtensible
  {
    private string _account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private string _nickname = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private string _headurl = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"headurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string headurl
    {
      get { return _headurl; }
      set { _headurl = value; }
    }
    private string _sex = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private int _channel;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with only the nested result at tag 1. It is written as 0a, a length, and then the
  /// S2C_Result bytes, which protobuf-net reads as a separate S2C_Result.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Login")]
  public class S2C_Login : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested messages start null: on a fresh object LoginResult is null until a reply is read or a
    /// value is assigned, so any code that reads it must expect that.
    /// </summary>
    private protobuf.S2C_Result _LoginResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result LoginResult
    {
      get { return _LoginResult; }
      set { _LoginResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags 1 to 14 all fit a single tag byte, since field numbers up to 15 do. money at tag 2 goes
  /// out as 10 followed by its varint, and invitecode at tag 14 as 72, a length and the bytes.
  /// Reading fills only the tags present. Because a fresh object starts at zeros and empty strings,
  /// a field that was left out cannot be told apart from one sent as 0 or "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Cinfo")]
  public class S2C_Cinfo : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _CinfoResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CinfoResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result CinfoResult
    {
      get { return _CinfoResult; }
      set { _CinfoResult = value; }
    }
    /// <summary>
    /// Like the other ints in this reply it is required: a money of 0 is still written, as 10 00.
    /// </summary>
    private int _money;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private int _integral;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int integral
    {
      get { return _integral; }
      set { _integral = value; }
    }
    private int _gametotal;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gametotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gametotal
    {
      get { return _gametotal; }
      set { _gametotal = value; }
    }
    private int _jewel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int jewel
    {
      get { return _jewel; }
      set { _jewel = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _medalvalue;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"medalvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int medalvalue
    {
      get { return _medalvalue; }
      set { _medalvalue = value; }
    }
    private int _days;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int days
    {
      get { return _days; }
      set { _days = value; }
    }
    private int _invitemoney;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"invitemoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int invitemoney
    {
      get { return _invitemoney; }
      set { _invitemoney = value; }
    }
    private int _isinvite;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"isinvite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isinvite
    {
      get { return _isinvite; }
      set { _isinvite = value; }
    }
    private int _invitenum;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"invitenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int invitenum
    {
      get { return _invitenum; }
      set { _invitenum = value; }
    }
    /// <summary>
    /// headurl, nickname and invitecode take tags 12 to 14 with tag bytes 62, 6a and 72.
    /// </summary>
    private string _headurl = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"headurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string headurl
    {
      get { return _headurl; }
      set { _headurl = value; }
    }
    private string _nickname = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private string _invitecode = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"invitecode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string invitecode
    {
      get { return _invitecode; }
      set { _invitecode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Room list reply with no result header. roomnum is a plain int at tag 1. The four lists at tags
  /// 2 to 5 are written as one tag-and-length block per element, so roomnum 2 with roomid 5 and 7
  /// gives 08 02 12 02 08 05 12 02 08 07. Nothing here ties roomnum or the four list lengths
  /// together, so entries across the lists match only by position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Hall")]
  public class S2C_Hall : global::ProtoBuf.IExtensible
  {
    private int _roomnum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roomnum
    {
      get { return _roomnum; }
      set { _roomnum = value; }
    }
    /// <summary>
    /// Read-only list: protobuf-net fills it with Add while reading, so the property needs no
    /// setter, and callers can only clear or add. Reading into an object that already holds entries
    /// appends to them, by protobuf merge rules.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.number> _roomid = new global::System.Collections.Generic.List<protobuf.number>();
    [global::ProtoBuf.ProtoMember(2, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.number> roomid
    {
      get { return _roomid; }
    }
    /// <summary>
    /// Barbietype entries follow at tag 3, each wrapped in its own type message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.type> _Barbietype = new global::System.Collections.Generic.List<protobuf.type>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Barbietype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.type> Barbietype
    {
      get { return _Barbietype; }
    }
    /// <summary>
    /// roommoney at tag 4 and Barbievalue at tag 5 share the bean element type.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.bean> _roommoney = new global::System.Collections.Generic.List<protobuf.bean>();
    [global::ProtoBuf.ProtoMember(4, Name=@"roommoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.bean> roommoney
    {
      get { return _roommoney; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.bean> _Barbievalue = new global::System.Collections.Generic.List<protobuf.bean>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Barbievalue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.bean> Barbievalue
    {
      get { return _Barbievalue; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result-only reply, laid out like S2C_Login and S2C_Exitroom.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Joinroom")]
  public class S2C_Joinroom : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _JoinResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"JoinResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result JoinResult
    {
      get { return _JoinResult; }
      set { _JoinResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same shape as S2C_Joinroom; only the property name differs, and the bytes do not carry that
  /// name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Exitroom")]
  public class S2C_Exitroom : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _ExitResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ExitResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result ExitResult
    {
      get { return _ExitResult; }
      set { _ExitResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1, then two required ints: money at tag 2 (byte 10) and gametotal at tag 3 (byte
  /// 18).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Startgame")]
  public class S2C_Startgame : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _StartgameResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"StartgameResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result StartgameResult
    {
      get { return _StartgameResult; }
      set { _StartgameResult = value; }
    }
    private int _money;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private int _gametotal;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gametotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gametotal
    {
      get { return _gametotal; }
      set { _gametotal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1 and one required int, xiongbi, at tag 2, written after byte 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Award")]
  public class S2C_Award : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _AwardResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AwardResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result AwardResult
    {
      get { return _AwardResult; }
      set { _AwardResult = value; }
    }
    private int _xiongbi;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"xiongbi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int xiongbi
    {
      get { return _xiongbi; }
      set { _xiongbi = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1 and a repeated list of baby entries at tag 2. Each entry costs 12, a length,
  /// and then 08 with its value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_SelectAward")]
  public class S2C_SelectAward : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _SelectAwardResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SelectAwardResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result SelectAwardResult
    {
      get { return _SelectAwardResult; }
      set { _SelectAwardResult = value; }
    }
    /// <summary>
    /// Empty unless entries arrive; an empty list writes nothing, since repeated fields carry no
    /// required marker.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.baby> _Awardnum = new global::System.Collections.Generic.List<protobuf.baby>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Awardnum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.baby> Awardnum
    {
      get { return _Awardnum; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1 and a list of AddressInfo at tag 2. S2C_QueryAddress has the same layout, so
  /// the same bytes read into either class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Backstage")]
  public class S2C_Backstage : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _BackstageResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BackstageResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result BackstageResult
    {
      get { return _BackstageResult; }
      set { _BackstageResult = value; }
    }
    /// <summary>
    /// Each AddressInfo entry is a length-delimited block inside this reply, and its five required
    /// fields are always present in it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protobuf.AddressInfo> _AddressInfoResult = new global::System.Collections.Generic.List<protobuf.AddressInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"AddressInfoResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.AddressInfo> AddressInfoResult
    {
      get { return _AddressInfoResult; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same layout as S2C_Backstage: a result, then AddressInfo entries at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_QueryAddress")]
  public class S2C_QueryAddress : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _QueryAddressResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"QueryAddressResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result QueryAddressResult
    {
      get { return _QueryAddressResult; }
      set { _QueryAddressResult = value; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.AddressInfo> _AddressInfoResult = new global::System.Collections.Generic.List<protobuf.AddressInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"AddressInfoResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.AddressInfo> AddressInfoResult
    {
      get { return _AddressInfoResult; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1, then money at tag 2 and jewel at tag 3, both required varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Exchange")]
  public class S2C_Exchange : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _ExchangeResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ExchangeResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result ExchangeResult
    {
      get { return _ExchangeResult; }
      set { _ExchangeResult = value; }
    }
    private int _money;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private int _jewel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int jewel
    {
      get { return _jewel; }
      set { _jewel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1, then remain as a required int at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Hp")]
  public class S2C_Hp : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _HpResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HpResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result HpResult
    {
      get { return _HpResult; }
      set { _HpResult = value; }
    }
    private int _remain;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remain
    {
      get { return _remain; }
      set { _remain = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result-only reply; feedbackResult is null until read or assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Feedback")]
  public class S2C_Feedback : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _feedbackResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"feedbackResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result feedbackResult
    {
      get { return _feedbackResult; }
      set { _feedbackResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result-only reply for a recharge; like the others it starts with RechargeResult null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Recharge")]
  public class S2C_Recharge : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _RechargeResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RechargeResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result RechargeResult
    {
      get { return _RechargeResult; }
      set { _RechargeResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two nested messages: the result at tag 1 and an achresult at tag 2 (byte 12). Both start null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Catchrecordsave")]
  public class S2C_Catchrecordsave : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _RecordsaveResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RecordsaveResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result RecordsaveResult
    {
      get { return _RecordsaveResult; }
      set { _RecordsaveResult = value; }
    }
    private protobuf.achresult _achieve;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"achieve", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.achresult achieve
    {
      get { return _achieve; }
      set { _achieve = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result at tag 1, then five lists of one-field wrappers at tags 2 to 6. Each small value costs
  /// at least four bytes: moneys { money = 20 } at tag 4 is 22 02 08 14. The lists are independent,
  /// so rows are formed only by position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Catchrecordquery")]
  public class S2C_Catchrecordquery : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _RecordqueryResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RecordqueryResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result RecordqueryResult
    {
      get { return _RecordqueryResult; }
      set { _RecordqueryResult = value; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.sceneids> _sceneid = new global::System.Collections.Generic.List<protobuf.sceneids>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sceneid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.sceneids> sceneid
    {
      get { return _sceneid; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.bobbytypes> _bobbytype = new global::System.Collections.Generic.List<protobuf.bobbytypes>();
    [global::ProtoBuf.ProtoMember(3, Name=@"bobbytype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.bobbytypes> bobbytype
    {
      get { return _bobbytype; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.moneys> _money = new global::System.Collections.Generic.List<protobuf.moneys>();
    [global::ProtoBuf.ProtoMember(4, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.moneys> money
    {
      get { return _money; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.catchtimes> _catchtime = new global::System.Collections.Generic.List<protobuf.catchtimes>();
    [global::ProtoBuf.ProtoMember(5, Name=@"catchtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.catchtimes> catchtime
    {
      get { return _catchtime; }
    }
    private readonly global::System.Collections.Generic.List<protobuf.issuccesss> _issuccess = new global::System.Collections.Generic.List<protobuf.issuccesss>();
    [global::ProtoBuf.ProtoMember(6, Name=@"issuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protobuf.issuccesss> issuccess
    {
      get { return _issuccess; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same shape as S2C_Catchrecordsave: a result at tag 1 and an achresult at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Achievement")]
  public class S2C_Achievement : global::ProtoBuf.IExtensible
  {
    private protobuf.S2C_Result _AchievementResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AchievementResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.S2C_Result AchievementResult
    {
      get { return _AchievementResult; }
      set { _AchievementResult = value; }
    }
    private protobuf.achresult _achieve;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"achieve", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protobuf.achresult achieve
    {
      get { return _achieve; }
      set { _achieve = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty reply: zero bytes when fresh, with any incoming fields kept only in the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_DeleteAddress")]
  public class S2C_DeleteAddress : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free reply, like S2C_DeleteAddress.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Check")]
  public class S2C_Check : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free reply; the name alone marks what it answers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_IntegralStartgame")]
  public class S2C_IntegralStartgame : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free reply with no properties to read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Share")]
  public class S2C_Share : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free reply; any data it receives stays in extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_Rank")]
  public class S2C_Rank : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-free reply, the last of the empty messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_TimeAward")]
  public class S2C_TimeAward : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

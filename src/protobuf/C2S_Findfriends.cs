/*
 * Declares the protobuf-net contracts for the friend messages. Each request type carries nothing,
 * a single id or a page number. Each response type carries an S2C_Result, and the find and list
 * responses add repeated friends or friendsinfo entries. friends holds only an id, while
 * friendsinfo carries an id, three strings and an integer. The response lists are created with the
 * object and exposed without setters, so deserialization fills them in place. Every type keeps an
 * extension object for fields it does not declare.
 */
using System;



using System.Collections.Generic;

using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Findfriends")]
  public class C2S_Findfriends : ProtoBuf.IExtensible
  {
    /// <summary>
    /// C2S_Findfriends declares no members, so it serializes to zero bytes unless its extension
    /// object holds unknown fields.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    public C2S_Findfriends()
    {
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_Findfriends")]
  public class S2C_Findfriends : ProtoBuf.IExtensible
  {
    /// <summary>
    /// These lists are readonly and initialised here, so fid and finfos are never null.
    /// protobuf-net adds decoded elements to the existing lists, so deserializing into an object
    /// that already holds entries appends to them rather than replacing them.
    /// </summary>
    private readonly System.Collections.Generic.List<friends> _fid = new System.Collections.Generic.List<friends>();
    private readonly System.Collections.Generic.List<friendsinfo> _finfos = new System.Collections.Generic.List<friendsinfo>();
    private S2C_Result _FindResult;
    private ProtoBuf.IExtension extensionObject;

      public S2C_Findfriends()
      {
      }
    
    /// <summary>
    /// This is a repeated field: each element is written as its own field-1 entry holding a nested
    /// friends message. An empty list writes nothing and reads back as an empty list, not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"fid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<friends> fid
    {
      get { return _fid; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"finfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<friendsinfo> finfos
    {
      get { return _finfos; }
    }

    /// <summary>
    /// The tag numbers, not the declaration order, identify fields on the wire. Renumbering 1, 2 or
    /// 3 breaks compatibility with any peer built from the old numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FindResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result FindResult
    {
      get { return _FindResult; }
      set { _FindResult = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// friends wraps one integer so that it can be an element of a repeated field. fid therefore
  /// carries a list of ids, each inside its own nested message.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"friends")]
  public class friends : ProtoBuf.IExtensible
  {
    private int _id;
    private ProtoBuf.IExtension extensionObject;

      public friends()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Addfriends")]
  public class C2S_Addfriends : ProtoBuf.IExtensible
  {
    private int _id;
    private ProtoBuf.IExtension extensionObject;

      public C2S_Addfriends()
      {
      }
    
    /// <summary>
    /// This has the same single required id at tag 1 as friends and C2S_Deletefriends, so all three
    /// encode to identical bytes. Only the contract type the reader chooses tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_Addfriends")]
  public class S2C_Addfriends : ProtoBuf.IExtensible
  {
    private S2C_Result _AddResult;
    private ProtoBuf.IExtension extensionObject;

      public S2C_Addfriends()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AddResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result AddResult
    {
      get { return _AddResult; }
      set { _AddResult = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Deletefriends")]
  public class C2S_Deletefriends : ProtoBuf.IExtensible
  {
    private int _id;
    private ProtoBuf.IExtension extensionObject;

      public C2S_Deletefriends()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_Deletefriends")]
  public class S2C_Deletefriends : ProtoBuf.IExtensible
  {
    private S2C_Result _DeleteResult;
    private ProtoBuf.IExtension extensionObject;

      public S2C_Deletefriends()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DeleteResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result DeleteResult
    {
      get { return _DeleteResult; }
      set { _DeleteResult = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Myfriends")]
  public class C2S_Myfriends : ProtoBuf.IExtensible
  {
    private int _page;
    private ProtoBuf.IExtension extensionObject;

      public C2S_Myfriends()
      {
      }
    
    /// <summary>
    /// page is required, so a page of 0 is still sent explicitly instead of being dropped as a
    /// default. No range is enforced on it here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
      get { return _page; }
      set { _page = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_Myfriends")]
  public class S2C_Myfriends : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like the lists in S2C_Findfriends, this one is never null and is filled in place, so an
    /// empty list sends nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<friendsinfo> _finfos = new System.Collections.Generic.List<friendsinfo>();
    private int _allpage;
    private int _friendnumber = default(int);
    private S2C_Result _InfoResult;
    private ProtoBuf.IExtension extensionObject;

      public S2C_Myfriends()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, Name=@"finfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<friendsinfo> finfos
    {
      get { return _finfos; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"allpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allpage
    {
      get { return _allpage; }
      set { _allpage = value; }
    }
    /// <summary>
    /// allpage and InfoResult are required, but friendnumber is not. A friendnumber of 0 is omitted
    /// when writing and reads back as 0 when missing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendnumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int friendnumber
    {
      get { return _friendnumber; }
      set { _friendnumber = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"InfoResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result InfoResult
    {
      get { return _InfoResult; }
      set { _InfoResult = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"friendsinfo")]
  public class friendsinfo : ProtoBuf.IExtensible
  {
    private int _id;
    /// <summary>
    /// nikename, sex and headurl are all strings on the wire, written as length-prefixed UTF-8. sex
    /// is therefore carried as text, not as a number.
    /// </summary>
    private string _nikename;
    private string _sex;
    private string _headurl;
    private int _isonline;
    private ProtoBuf.IExtension extensionObject;

      public friendsinfo()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nikename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nikename
    {
      get { return _nikename; }
      set { _nikename = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"headurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string headurl
    {
      get { return _headurl; }
      set { _headurl = value; }
    }
    /// <summary>
    /// isonline is a plain int with no range enforced here, so any value, including a negative one,
    /// round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"isonline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isonline
    {
      get { return _isonline; }
      set { _isonline = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

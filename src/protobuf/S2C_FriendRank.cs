/*
 * Declares an empty C2S_FriendRank contract and an S2C_FriendRank contract. S2C_FriendRank returns
 * a required S2C_Result, four repeated fields of daifugnickname, daiurl, daifug and superior
 * elements, and a required integer outrank. The four lists are created with the object and exposed
 * without setters, so protobuf-net fills them in place and an empty list sends nothing. Both types
 * keep an extension object for undeclared fields.
 */
using System;



using System.Collections.Generic;

using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_FriendRank")]
  public class C2S_FriendRank : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    public C2S_FriendRank()
    {
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_FriendRank")]
  public class S2C_FriendRank : ProtoBuf.IExtensible
  {
    private S2C_Result _RankResult;
    private readonly System.Collections.Generic.List<daifugnickname> _wealthyname = new System.Collections.Generic.List<daifugnickname>();
    private readonly System.Collections.Generic.List<daiurl> _rankheadurl = new System.Collections.Generic.List<daiurl>();
    private readonly System.Collections.Generic.List<daifug> _wealthy = new System.Collections.Generic.List<daifug>();
    private readonly System.Collections.Generic.List<superior> _skillful = new System.Collections.Generic.List<superior>();
    private int _outrank;
    private ProtoBuf.IExtension extensionObject;

      public S2C_FriendRank()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RankResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result RankResult
    {
      get { return _RankResult; }
      set { _RankResult = value; }
    }
    /// <summary>
    /// The four lists are separate repeated fields. Nothing in the contract keeps their lengths
    /// equal or their elements aligned by index, so a reader that pairs them by position relies on
    /// the sender having done so.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"wealthyname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<daifugnickname> wealthyname
    {
      get { return _wealthyname; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"rankheadurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<daiurl> rankheadurl
    {
      get { return _rankheadurl; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"wealthy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<daifug> wealthy
    {
      get { return _wealthy; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"skillful", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<superior> skillful
    {
      get { return _skillful; }
    }

    /// <summary>
    /// outrank is required, so it is always written, 0 included. No range is enforced on it here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"outrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int outrank
    {
      get { return _outrank; }
      set { _outrank = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

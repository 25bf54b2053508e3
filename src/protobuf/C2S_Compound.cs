/*
 * Declares two protobuf-net message contracts. C2S_Compound carries one required integer.
 * S2C_Compound carries a nested S2C_Result and an optional integer. Both keep an extension object,
 * so fields not declared here survive a read-and-write round trip.
 */
using System;




using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Compound")]
  public class C2S_Compound : ProtoBuf.IExtensible
  {
    private int _finaltype;
    private ProtoBuf.IExtension extensionObject;

      public C2S_Compound()
      {
      }
    
    /// <summary>
    /// IsRequired makes protobuf-net write field 1 even when finaltype is 0. TwosComplement encodes
    /// it as a plain varint, so a negative value costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"finaltype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int finaltype
    {
      get { return _finaltype; }
      set { _finaltype = value; }
    }
    /// <summary>
    /// protobuf-net calls this explicit interface member to store and fetch unknown fields. With
    /// createIfMissing false it returns whatever is held, which stays null until something has been
    /// stored.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_Compound")]
  public class S2C_Compound : ProtoBuf.IExtensible
  {
    private S2C_Result _compoundResult;
    private int _money = default(int);
    private ProtoBuf.IExtension extensionObject;

      public S2C_Compound()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"compoundResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result compoundResult
    {
      get { return _compoundResult; }
      set { _compoundResult = value; }
    }
    /// <summary>
    /// This field is optional and defaults to 0, so a money of 0 is left off the wire. A reader
    /// that finds no field 2 keeps 0, so the receiver cannot tell 0 from absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

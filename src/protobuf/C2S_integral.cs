/*
 * Declares C2S_integral, which sends one required string, and S2C_integral, which returns an
 * S2C_Result plus an optional integer. Both keep an extension object for undeclared fields.
 */
using System;




using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_integral")]
  public class C2S_integral : ProtoBuf.IExtensible
  {
    private string _codeinfo;
    private ProtoBuf.IExtension extensionObject;

      public C2S_integral()
      {
      }
    
    /// <summary>
    /// codeinfo is passed through as an opaque string; this type neither validates nor parses it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"codeinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string codeinfo
    {
      get { return _codeinfo; }
      set { _codeinfo = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_integral")]
  public class S2C_integral : ProtoBuf.IExtensible
  {
    private S2C_Result _integralResult;
    private int _integral = default(int);
    private ProtoBuf.IExtension extensionObject;

      public S2C_integral()
      {
      }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"integralResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result integralResult
    {
      get { return _integralResult; }
      set { _integralResult = value; }
    }
    /// <summary>
    /// An integral of 0 is left off the wire, and a missing field 2 reads back as 0. Zero and
    /// absent therefore look the same to the receiver.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int integral
    {
      get { return _integral; }
      set { _integral = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

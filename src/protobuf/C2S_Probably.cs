/*
 * Declares three protobuf-net contracts. C2S_Probably is empty. S2C_Probably holds a required
 * integer and a required S2C_Result. dorvolorMessage holds one required string. Each keeps an
 * extension object for fields it does not declare.
 */
using System;




using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Probably")]
  public class C2S_Probably : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    public C2S_Probably()
    {
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_Probably")]
  public class S2C_Probably : ProtoBuf.IExtensible
  {
    private int _probability;
    private S2C_Result _ProbablyResult;
    private ProtoBuf.IExtension extensionObject;

      public S2C_Probably()
      {
      }
    
    /// <summary>
    /// Only an int is carried. This type applies no scale or range to it, so any reading of it as a
    /// percentage or fraction is outside this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int probability
    {
      get { return _probability; }
      set { _probability = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ProbablyResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result ProbablyResult
    {
      get { return _ProbablyResult; }
      set { _ProbablyResult = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"dorvolorMessage")]
  public class dorvolorMessage : ProtoBuf.IExtensible
  {
    private string _yunwamessageurl;
    private ProtoBuf.IExtension extensionObject;

      public dorvolorMessage()
      {
      }
    
    /// <summary>
    /// The string is written as length-prefixed UTF-8 and is neither checked nor parsed here.
    /// Because it is required, it is written even when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"yunwamessageurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string yunwamessageurl
    {
      get { return _yunwamessageurl; }
      set { _yunwamessageurl = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Declares C2S_QuerySignInday, a protobuf-net contract with no fields of its own. Its only state
 * is a lazily created extension object that keeps unknown fields.
 */
using System;




using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_QuerySignInday")]
  public class C2S_QuerySignInday : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    public C2S_QuerySignInday()
    {
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

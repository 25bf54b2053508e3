/*
 * Declares an empty C2S_UserSignIn contract and an S2C_UserSignIn contract. S2C_UserSignIn nests
 * an S2C_Result, a SignInYetDay and an optional integer. SignInYetDay is a flat record of seven
 * required integers at tags 1 to 7, not a repeated field. Each type keeps an extension object, so
 * fields it does not declare are kept across a round trip.
 */
using System;




using ProtoBuf;
using protobuf;

namespace protobuf
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_UserSignIn")]
  public class C2S_UserSignIn : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    public C2S_UserSignIn()
    {
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S2C_UserSignIn")]
  public class S2C_UserSignIn : ProtoBuf.IExtensible
  {
    private S2C_Result _SignInResult;
    private SignInYetDay _signinday;
    private int _money = default(int);
    private ProtoBuf.IExtension extensionObject;

    public S2C_UserSignIn()
    {
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SignInResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public S2C_Result SignInResult
    {
      get { return _SignInResult; }
      set { _SignInResult = value; }
    }
    /// <summary>
    /// signinday is a nested message at tag 2. Its field starts null and nothing in this type
    /// creates a SignInYetDay, so code building a response assigns one itself.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"signinday", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SignInYetDay signinday
    {
      get { return _signinday; }
      set { _signinday = value; }
    }
    /// <summary>
    /// This field is optional with a default of 0. A money of 0 is not written, and a missing field
    /// 3 reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Seven fixed fields fix the count of days at seven in the contract itself. Adding an eighth day
  /// would need a new tag, and older readers would keep that field only in their extension object.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"SignInYetDay")]
  public class SignInYetDay : ProtoBuf.IExtensible
  {
    private int _FirstDay;
    private int _SecondDay;
    private int _ThirdDay;
    private int _FourthDay;
    private int _FifthDay;
    private int _SixthDay;
    private int _SeventhDay;
    private ProtoBuf.IExtension extensionObject;

      public SignInYetDay()
      {
      }
    
    /// <summary>
    /// Every day is required, so all seven values are written even when 0. Each field takes one key
    /// byte plus at least one varint byte, so the body is at least 14 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FirstDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FirstDay
    {
      get { return _FirstDay; }
      set { _FirstDay = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SecondDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SecondDay
    {
      get { return _SecondDay; }
      set { _SecondDay = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ThirdDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ThirdDay
    {
      get { return _ThirdDay; }
      set { _ThirdDay = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FourthDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FourthDay
    {
      get { return _FourthDay; }
      set { _FourthDay = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FifthDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FifthDay
    {
      get { return _FifthDay; }
      set { _FifthDay = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SixthDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SixthDay
    {
      get { return _SixthDay; }
      set { _SixthDay = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SeventhDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SeventhDay
    {
      get { return _SeventhDay; }
      set { _SeventhDay = value; }
    }
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

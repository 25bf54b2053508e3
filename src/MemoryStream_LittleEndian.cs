/*
 * Writes numbers, Unity vectors, length-prefixed UTF-8 strings and byte arrays at the stream's
 * current position, and reads them back. Numbers pass through BitConverter, so they use the
 * platform's native byte order. No type tags are stored, so reads must follow the same order and
 * types as the writes.
 */
using System;
using System.IO;
using System.Text;

public class MemoryStream_LittleEndian : MemoryStream {
    public MemoryStream_LittleEndian() : base() { }
    public MemoryStream_LittleEndian(byte[] buffer) : base(buffer) { }
    public MemoryStream_LittleEndian(int capacity) : base(capacity) { }
    public MemoryStream_LittleEndian(byte[] buffer, bool writable) : base(buffer, writable) { }
    public MemoryStream_LittleEndian(byte[] buffer, int index, int count) : base(buffer, index, count) { }
    public MemoryStream_LittleEndian(byte[] buffer, int index, int count, bool writable) : base(buffer, index, count, writable) { }
    public MemoryStream_LittleEndian(byte[] buffer, int index, int count, bool writable, bool publiclyVisible) : base(buffer, index, count, writable, publiclyVisible) { }

    public override void WriteByte(byte value) {
        base.WriteByte(value);
    }

    public byte ReadOneByte() {
        return (byte)base.ReadByte();
    }

    public void WriteOneSbyte(sbyte value) {
        base.WriteByte((byte)value);
    }

    public sbyte ReadSbyte() {
        return (sbyte)base.ReadByte();
    }

    /// <summary>
    /// Each fixed-size Write/Read pair moves BitConverter's bytes: 2 for short and ushort, 4 for
    /// int, uint and float, and 8 for long, ulong and double. Position advances by that count.
    /// </summary>
    public void WriteShort(short value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }
    public short ReadShort() {
        byte[] bs = new byte[2];
        base.Read(bs, 0, 2);
        return BitConverter.ToInt16(bs, 0);
    }

    public void WriteUshort(ushort value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }
    public ushort ReadUshort() {
        byte[] bs = new byte[2];
        base.Read(bs, 0, 2);
        return BitConverter.ToUInt16(bs, 0);
    }

    public void WriteInt(int value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }
    public int ReadInt() {
        byte[] bs = new byte[4];
        base.Read(bs, 0, 4);
        return BitConverter.ToInt32(bs, 0);
    }

    public void WriteUint(uint value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }

    public uint ReadUint() {
        byte[] bs = new byte[4];
        base.Read(bs, 0, 4);
        return BitConverter.ToUInt32(bs, 0);
    }

    public void WriteLong(long value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }
    public long ReadLong() {
        byte[] bs = new byte[8];
        base.Read(bs, 0, 8);
        return BitConverter.ToInt64(bs, 0);
    }

    public void WriteUlong(ulong value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }
    public ulong ReadUlong() {
        byte[] bs = new byte[8];
        base.Read(bs, 0, 8);
        return BitConverter.ToUInt64(bs, 0);
    }

    public UnityEngine.Vector3 ReadVector() {
        // C# evaluates constructor arguments left to right, so the three reads fill x, y and z in
        // the order WriteVector wrote them, 12 bytes in all.
        UnityEngine.Vector3 v = new UnityEngine.Vector3(Readfloat(), Readfloat(), Readfloat());
        return v;
    }

    public void WriteVector(UnityEngine.Vector3 value) {
        WriteFloat(value.x);
        WriteFloat(value.y);
        WriteFloat(value.z);
    }

    public void WriteFloat(float value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }
    public float Readfloat() {
        byte[] bs = new byte[4];
        base.Read(bs, 0, 4);
        return BitConverter.ToSingle(bs, 0);
    }

    public void WriteDouble(double value) {
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }

    public double ReadDouble() {
        byte[] bs = new byte[8];
        base.Read(bs, 0, 8);
        return BitConverter.ToDouble(bs, 0);
    }

    /// <summary>
    /// Writes a 2-byte length, then the raw UTF-8 bytes with no terminator. The length counts
    /// bytes, not characters, so "héllo" gives a length of 6. Oversized strings throw before
    /// anything is written.
    /// </summary>
    public void WriteUTF8String(string str) {
        byte[] bs = Encoding.UTF8.GetBytes(str);
        if (bs.Length > UInt16.MaxValue) {
            throw new InvalidCastException("error:string length " + bs.Length + " exceed 65535!");
        }
        WriteUshort((ushort)bs.Length);
        base.Write(bs, 0, bs.Length);
    }
    public string ReadUTF8String() {
        // An empty string round-trips as just its two length bytes.
        ushort len = ReadUshort();
        byte[] bs = new byte[len];
        base.Read(bs, 0, len);
        return Encoding.UTF8.GetString(bs);
    }

    public byte[] ReadBytes() {
        int len = this.ReadInt();
        // Remaining data is measured after the 4-byte prefix has been read. With Length 10 and the
        // prefix read from offset 0, Position is 4, so a length of 6 is accepted and 7 throws.
        if (len < 0 || len > base.Length - base.Position) {
            throw new EndOfStreamException("error:bytes length " + len + " exceed remaining data!");
        }
        byte[] bs = new byte[len];
        base.Read(bs, 0, len);
        return bs;
    }

    /// <summary>
    /// With shouldWriteLen false only the raw bytes are written, and ReadBytes cannot read them
    /// back, because it expects the 4-byte length first.
    /// </summary>
    public void WriteBytes(byte[] arr, bool shouldWriteLen = true) {
        if (shouldWriteLen) {
            this.WriteInt(arr.Length);
        }
        base.Write(arr, 0, arr.Length);
    }

    public void WriteBool(bool value) {
        // A bool takes one byte, 1 for true and 0 for false; ReadBool treats any nonzero byte as
        // true.
        byte[] bs = BitConverter.GetBytes(value);
        base.Write(bs, 0, bs.Length);
    }

    public bool ReadBool() {
        byte[] bs = new byte[1];
        base.Read(bs, 0, 1);
        return BitConverter.ToBoolean(bs, 0);
    }
}

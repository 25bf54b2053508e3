/*
 * Holds two separate byte sequences: the Write methods append to a private list that Buffer copies
 * out, while the Read methods consume the MemoryStream passed to the constructor and advance its
 * Position. The Write methods reverse BitConverter's output before appending it, while the Read
 * methods pass the bytes to BitConverter as read.
 */
using System;
using System.IO;
using System.Collections.Generic;

public class ByteArray : MemoryStream
{
    /// <summary>
    /// This list is only written to. Nothing added here is seen by the Read methods or counted in
    /// the stream's Length.
    /// </summary>
    private List<byte> bytes = new List<byte>();

    public ByteArray()
        : base()
    {
    }

    public ByteArray(byte[] buffer)
        : base(buffer)
    {
    }

    /// <summary>
    /// Returns a new array on each call, so later writes do not change a result already taken.
    /// </summary>
    public byte[] Buffer { get { return bytes.ToArray(); } }

    public void WriteBytes(byte[] value)
    {
        bytes.AddRange(value);
    }

    public void WriteBytes(byte[] value, int offset, int length)
    {
        // Copies value[offset] through value[offset+length-1]. A range past the end of the array
        // throws IndexOutOfRangeException, after the earlier bytes have already been added.
        for (int i = 0; i < length; i++)
        {
            bytes.Add(value[i + offset]);
        }
    }


    public byte[] ReadBytes()
    {
        int length = ReadInt();
        // Rejects a negative or oversized length before allocating. For example, with Length 10
        // and Position 4 after the prefix, a length of 7 throws, while 6 reads exactly the rest.
        if (length < 0 || length > Length - Position)
        {
            throw new EndOfStreamException("ReadBytes length " + length + " exceeds remaining data.");
        }
        byte[] buffer = new byte[length];
        // MemoryStream.Read returns at most the bytes that remain, and the check above keeps the
        // request within that amount.
        Read(buffer, 0, length);
        return buffer;
    }


    public void WriteInt(int value)
    {
        byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer);
        bytes.AddRange(buffer);
    }

    public int ReadInt()
    {
        byte[] buffer = new byte[4];
        Read(buffer, 0, 4);
        return BitConverter.ToInt32(buffer, 0);
    }
    
    public void WriteChar(char value)
    {
        byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer);
        bytes.AddRange(buffer);
    }

    public char ReadChar()
    {
        byte[] buffer = new byte[2];
        Read(buffer, 0, 2);
        return BitConverter.ToChar(buffer, 0);
    }

    /// <summary>
    /// The UTF-8 bytes are appended in their own order after a four-byte length prefix.
    /// </summary>
    public void WriteString(string value)
    {
        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(value);
        WriteInt(buffer.Length);
        bytes.AddRange(buffer);
    }

    public string ReadString()
    {
        // The length prefix read here is two bytes, decoded by ReadUshort.
        ushort length = ReadUshort();
        byte[] buffer = new byte[length];
        Read(buffer, 0, length);
        return System.Text.Encoding.UTF8.GetString(buffer);
    }

    public ushort ReadUshort()
    {
        byte[] buffer = new byte[2];
        Read(buffer, 0, 2);
        return BitConverter.ToUInt16(buffer, 0);
    }
    
    public void WriteLong(long value)
    {
        byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer);
        bytes.AddRange(buffer);
    }

    public long ReadLong()
    {
        byte[] buffer = new byte[8];
        Read(buffer, 0, 8);
        return BitConverter.ToInt64(buffer, 0);
    }
    
    public void WriteShort(short value)
    {
        byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer);
        bytes.AddRange(buffer);
    }
    
    public short ReadShort()
    {
        byte[] buffer = new byte[2];
        Read(buffer, 0, 2);
        return BitConverter.ToInt16(buffer, 0);
    }

    public void WriteDouble(double value)
    {
        byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer);
        bytes.AddRange(buffer);
    }

    public double ReadDouble()
    {
        byte[] buffer = new byte[8];
        Read(buffer, 0, 8);
        return BitConverter.ToDouble(buffer, 0);
    }

    public void WriteFloat(float value)
    {
        byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer);
        bytes.AddRange(buffer);
    }

    public float ReadFloat()
    {
        byte[] buffer = new byte[4];
        Read(buffer, 0, 4);
        return BitConverter.ToSingle(buffer, 0);
    }

    public void WriteBoolean(bool value)
    {
        if (value)
        {
            // Both branches append the four bytes of an int, 1 or 0. ReadBoolean consumes a single
            // byte and treats any nonzero byte as true.
            byte[] buffer = BitConverter.GetBytes(1);
            Array.Reverse(buffer);
            bytes.AddRange(buffer);
        }

        if (!value)
        {
            byte[] buffer = BitConverter.GetBytes(0);
            Array.Reverse(buffer);
            bytes.AddRange(buffer);
        }
    }

    public bool ReadBoolean()
    {
        byte[] buffer = new byte[1];
        Read(buffer, 0, 1);
        return BitConverter.ToBoolean(buffer, 0);
    }
}

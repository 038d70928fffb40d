/*
 * Encodes values into protocol buffer wire format. Each WriteMessage overload writes a tag (field
 * number shifted left three bits, OR the wire type) and then the value straight to the base
 * stream, as a varint, a fixed four- or eight-byte block, or a length-prefixed byte run. Array
 * overloads either repeat that for each element or pack all elements into one length-prefixed
 * field. WriteAllMessages re-encodes ProtoFieldResult entries, such as those ProtoReader returns,
 * to a stream passed in. VarIntToBytes and ToZigZag are the encoding steps shared by all of them.
 */
using System;
using System.IO;
using System.Text;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// Every WriteMessage call writes to the one base stream with no buffering in this class, so
    /// fields appear in call order.
    /// </summary>
    public class ProtoWriter : IDisposable
    {
        /// <summary>
        /// The base data stream.
        /// </summary>
        private Stream m_BaseStream;
        /// <summary>
        /// When false, Dispose closes the base stream; the constructor defaults it to true.
        /// </summary>
        private bool _leaveOpen;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoBuffer.Serialization.ProtoWriter"/> class.
        /// </summary>
        /// <param name="stream">Stream.</param>
        /// <param name="leaveOpen">If set to <c>true</c> leave open.</param>
        public ProtoWriter(Stream stream, bool leaveOpen = true)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            m_BaseStream = stream;
            _leaveOpen = leaveOpen;
        }

        /// <summary>
        /// Gets the base stream.
        /// </summary>
        /// <value>The base stream.</value>
        public Stream BaseStream
        {
            get { return m_BaseStream; }
        }

        #region WriteMessage
        /// <summary>
        /// zigzag takes precedence over fixedlength. Without either, a negative value is
        /// sign-extended to ulong and takes ten bytes: -1 becomes 0xFFFFFFFFFFFFFFFF.
        /// </summary>
        public void WriteMessage(int number, int value, bool fixedlength = false, bool zigzag = false)
        {
            if (zigzag)
            {
                WriteTag(m_BaseStream, number, WireType.Variant);
                // Casting to uint before widening keeps the zigzag result to at most five bytes:
                // ToZigZag(-1) is 1, a single byte, and int.MinValue gives -1, written as
                // 0xFFFFFFFF.
                WriteVarInt(m_BaseStream, (uint)ToZigZag(value));
            }
            else if (fixedlength)
            {
                WriteTag(m_BaseStream, number, WireType.Fixed32);
                // BitConverter gives the bytes in the host's byte order.
                byte[] buffer = BitConverter.GetBytes(value);
                m_BaseStream.Write(buffer, 0, 4);
            }
            else
            {
                WriteTag(m_BaseStream, number, WireType.Variant);
                WriteVarInt(m_BaseStream, (ulong)value);
            }
        }

        /// <summary>
        /// Widening uint to ulong fills with zeros, so the varint stays at most five bytes.
        /// </summary>
        public void WriteMessage(int number, uint value, bool fixedlength = false)
        {
            if (fixedlength)
            {
                WriteTag(m_BaseStream, number, WireType.Fixed32);
                byte[] buffer = BitConverter.GetBytes(value);
                m_BaseStream.Write(buffer, 0, 4);
            }
            else
            {		
                WriteTag(m_BaseStream, number, WireType.Variant);
                WriteVarInt(m_BaseStream, (ulong)value);
            }
        }

        /// <summary>
        /// Same choices as the int overload on 64 bits: zigzag first, then eight fixed bytes, else
        /// the bits reinterpreted as ulong, so a negative value takes ten bytes.
        /// </summary>
        public void WriteMessage(int number, long value, bool fixedlength = false, bool zigzag = false)
        {
            if (zigzag)
            {
                WriteTag(m_BaseStream, number, WireType.Variant);
                WriteVarInt(m_BaseStream, (ulong)ToZigZag(value));
            }
            else if (fixedlength)
            {
                WriteTag(m_BaseStream, number, WireType.Fixed64);
                byte[] buffer = BitConverter.GetBytes(value);
                m_BaseStream.Write(buffer, 0, 8);
            }
            else
            {
                WriteTag(m_BaseStream, number, WireType.Variant);
                WriteVarInt(m_BaseStream, (ulong)value);
            }
        }

		/// <summary>
		/// The value is written as is, as eight fixed bytes or a varint of up to ten bytes.
		/// </summary>
		public void WriteMessage(int number, ulong value, bool fixedlength = false)
		{
			if (fixedlength)
			{
				WriteTag(m_BaseStream, number, WireType.Fixed64);
				byte[] buffer = BitConverter.GetBytes(value);
				m_BaseStream.Write(buffer, 0, 8);
			}
			else
			{
				WriteTag(m_BaseStream, number, WireType.Variant);
				WriteVarInt(m_BaseStream, value);
			}
		}

		/// <summary>
		/// A float always goes out as wire type Fixed32, four bytes in host order.
		/// </summary>
		public void WriteMessage(int number, float value)
        {
            WriteTag(m_BaseStream, number, WireType.Fixed32);
            byte[] buffer = BitConverter.GetBytes(value);
            m_BaseStream.Write(buffer, 0, 4);

        }

        /// <summary>
        /// A double always goes out as wire type Fixed64, eight bytes in host order.
        /// </summary>
        public void WriteMessage(int number, double value)
        {
            WriteTag(m_BaseStream, number, WireType.Fixed64);
            byte[] buffer = BitConverter.GetBytes(value);
            m_BaseStream.Write(buffer, 0, 8);
        }

        /// <summary>
        /// Tag, length varint, then the bytes; an empty array is written as length 0 with no
        /// warning, while null goes through WriteEmptyString.
        /// </summary>
        public void WriteMessage(int number, byte[] value)
        {
            if (value != null)
            {
                WriteTag(m_BaseStream, number, WireType.String);
                WriteVarInt(m_BaseStream, (ulong)value.Length);
                if (value.Length != 0)
                    m_BaseStream.Write(value, 0, value.Length);
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        /// <summary>
        /// A null array or a count of 0 or less becomes an empty field with a warning; start and
        /// count are not checked against the array here, which is left to Stream.Write.
        /// </summary>
        public void WriteMessage(int number, byte[] value, int start, int count)
        {
            if (value != null && count > 0)
            {
                WriteTag(m_BaseStream, number, WireType.String);
                WriteVarInt(m_BaseStream, (ulong)count);
                if (count > 0)
                    m_BaseStream.Write(value, start, count);
            }
            else
            {
                WriteEmptyString(number);
            }
        }

        /// <summary>
        /// Null becomes an empty field; otherwise the UTF-8 bytes are written as a length-delimited
        /// field.
        /// </summary>
        public void WriteMessage(int number, string value)
        {
            if (value != null)
            {
                byte[] result = System.Text.Encoding.UTF8.GetBytes(value);
                WriteMessage(number, result);
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        /// <summary>
        /// The value byte is written directly, since 0 and 1 are each a one-byte varint;
        /// ProtoReader reads back only 1 as true.
        /// </summary>
        public void WriteMessage(int number, bool value)
        {
            WriteTag(m_BaseStream, number, WireType.Variant);
            if (value)
                m_BaseStream.WriteByte(1);
            else
                m_BaseStream.WriteByte(0);

        }

        /// <summary>
        /// The bytes from Serialize are embedded as a length-delimited field; null writes a
        /// zero-length field instead.
        /// </summary>
        public void WriteMessage(int number, IProtoSerializable value)
        {
            if (value != null)
            {
                byte[] result = value.Serialize();
                WriteMessage(number, result);
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        /// <summary>
        /// Convert.ToInt64 throws OverflowException for an enum based on ulong whose value exceeds
        /// long.MaxValue.
        /// </summary>
        public void WriteMessage(int number, Enum value)
        {
            // A negative value is sign-extended to ten bytes, as for int32.
            WriteMessage(number, Convert.ToInt64(value), false, false);
        }

        /// <summary>
        /// Writes the tag and a single 0 byte, the varint for length zero, so the field is present
        /// but empty; the debug line records that the value was null.
        /// </summary>
        private void WriteEmptyString(int number)
        {
            WriteTag(m_BaseStream, number, WireType.String);
            m_BaseStream.WriteByte(0);

            System.Diagnostics.Debug.WriteLine("Warning! value is null.");
        }

        /// <summary>
        /// ispacked gathers every element into one length-delimited field; otherwise each element
        /// is written as its own field with the same number. zigzag or plain varints go through a
        /// MemoryStream, while fixedlength alone copies the array's raw memory.
        /// </summary>
        public void WriteMessage(int number, int[] value, bool fixedlength = false, bool zigzag = false, bool ispacked = false)
        {
            if (value != null)
            {
                if (ispacked)
                {
                    // convert array to stream
                    byte[] array = null;
                    if (zigzag || !fixedlength)
                    {
                        // Capacity starts at one byte per element and grows as needed.
                        using (var ms = new MemoryStream(value.Length))
                        {
                            if (zigzag)
                            {
                                foreach (var v in value)
                                    WriteVarInt(ms, (uint)ToZigZag(v)); 
                            }
                            else
                            {
                                foreach (var v in value)
                                    WriteVarInt(ms, (ulong)v);
                            }
                           
                            ms.Flush();
                            ms.Position = 0;
                            // GetBuffer returns the whole internal buffer, which can be longer
                            // than the data, so only ms.Length bytes are written. An empty input
                            // array makes that count 0, which the start/count overload turns into
                            // an empty field plus a warning.
                            array = ms.GetBuffer();
                            WriteMessage(number, array, 0, (int)ms.Length);
                        }
                    }
                    else
                    {
                        // Four bytes per int in memory order; an empty array gives a zero-length
                        // field without the warning the varint path prints.
                        array = new byte[value.Length << 2];
                        Buffer.BlockCopy(value, 0, array, 0, array.Length);
                        WriteMessage(number, array);
                    }
                }
                else
                {
                    foreach (int v in value)
                        WriteMessage(number, v, fixedlength, zigzag);
                }
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        /// <summary>
        /// Same layout as the int[] overload without zigzag; fixed elements are four bytes each.
        /// </summary>
        public void WriteMessage(int number, uint[] value, bool fixedlength = false, bool ispacked = false)
        {
            if (value != null)
            {
                if (ispacked)
                {
                    // convert to stream
                    byte[] array = null;
                    if (!fixedlength)
                    {
                        using (var ms = new MemoryStream(value.Length))
                        {
                            foreach (uint v in value)
                            {
                                WriteVarInt(ms, v);
                            }

                            ms.Flush();
                            ms.Position = 0;
                            array = ms.GetBuffer();
                            WriteMessage(number, array, 0, (int)ms.Length);
                        }
                    }
                    else
                    {
                        array = new byte[value.Length << 2];
                        Buffer.BlockCopy(value, 0, array, 0, array.Length);
                        WriteMessage(number, array);
                    }
                }
                else
                {
                    foreach (uint v in value)
                        WriteMessage(number, v, fixedlength);
                }
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        /// <summary>
        /// Same as the int[] overload with eight-byte fixed elements; zigzag is checked for each
        /// element inside the loop.
        /// </summary>
        public void WriteMessage(int number, long[] value, bool fixedlength = false, bool zigzag = false, bool ispacked = false)
        {
            if (value != null)
            {
                if (ispacked)
                {
                    byte[] array = null;
                    if (zigzag || !fixedlength)
                    {
                        using (var ms = new MemoryStream(value.Length))
                        {
                            foreach (var v in value)
                            {
                                if (zigzag)
                                    WriteVarInt(ms, (ulong)ToZigZag(v));
                                else
                                    WriteVarInt(ms, (ulong)v);
                            }

                            ms.Flush();
                            ms.Position = 0;
                            array = ms.GetBuffer();
                            WriteMessage(number, array, 0, (int)ms.Length);
                        }
                    }
                    else
                    {
                        array = new byte[value.Length << 3];
                        Buffer.BlockCopy(value, 0, array, 0, array.Length);
                        WriteMessage(number, array);
                    }
                }
                else
                {
                    foreach (var v in value)
                        WriteMessage(number, v, fixedlength, zigzag);
                }
            }
            else
            {
                WriteEmptyString(number);
            }
            
        }

        /// <summary>
        /// Same as the uint[] overload with eight-byte fixed elements.
        /// </summary>
        public void WriteMessage(int number, ulong[] value, bool fixedlength = false, bool ispacked = false)
        {
            if (value != null)
            {
                if (ispacked)
                {
                    byte[] array = null;
                    if (!fixedlength)
                    {
                        using (var ms = new MemoryStream(value.Length))
                        {
                            foreach (var v in value)
                                WriteVarInt(ms, v);

                            ms.Flush();
                            ms.Position = 0;
                            array = ms.GetBuffer();
                            WriteMessage(number, array, 0, (int)ms.Length);
                        }
                    }
                    else
                    {
                        array = new byte[value.Length << 3];
                        Buffer.BlockCopy(value, 0, array, 0, array.Length);
                        WriteMessage(number, array);
                    }
                }
                else
                {
                    foreach (var v in value)
                        WriteMessage(number, v, fixedlength);
                }
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        /// <summary>
        /// No null check, so a null array throws NullReferenceException. Packed floats are their
        /// raw four-byte memory images; otherwise each becomes its own Fixed32 field.
        /// </summary>
        public void WriteMessage(int number, float[] value, bool ispacked = false)
        {
            if (ispacked)
            {
                byte[] array = new byte[value.Length << 2];
                Buffer.BlockCopy(value, 0, array, 0, array.Length);
                WriteMessage(number, array);
            }
            else
            {
                foreach (var v in value)
                    WriteMessage(number, v);
            }

        }

        /// <summary>
        /// Same as the float[] overload with eight bytes per element and Fixed64 fields.
        /// </summary>
        public void WriteMessage(int number, double[] value, bool ispacked = false)
        {
            if (ispacked)
            {
                byte[] array = new byte[value.Length << 3];
                Buffer.BlockCopy(value, 0, array, 0, array.Length);
                WriteMessage(number, array);
            }
            else
            {
                foreach (var v in value)
                    WriteMessage(number, v);
            }

        }

        /// <summary>
        /// Each entry becomes its own field, and a null entry becomes an empty field; a null array
        /// throws NullReferenceException.
        /// </summary>
        public void WriteMessage(int number, byte[][] value)
        {
            foreach (byte[] bin in value)
                WriteMessage(number, bin);
        }

        /// <summary>
        /// A null entry makes Encoding.UTF8.GetBytes throw ArgumentNullException, where the
        /// single-string overload writes an empty field.
        /// </summary>
        public void WriteMessage(int number, string[] value)
        {
            foreach (string str in value)
            {
                byte[] bin = System.Text.Encoding.UTF8.GetBytes(str);
                WriteMessage(number, bin);
            }
        }

        /// <summary>
        /// Packed bools take one byte each, copied from the array's memory; a null array throws
        /// NullReferenceException.
        /// </summary>
        public void WriteMessage(int number, bool[] value, bool ispacked = false)
        {
            if (ispacked)
            {
                byte[] array = new byte[value.Length];
                Buffer.BlockCopy(value, 0, array, 0, array.Length);
                WriteMessage(number, array);
            }
            else
            {
                foreach (var v in value)
                    WriteMessage(number, v);
            }

        }

        /// <summary>
        /// A null array writes one empty field, while a null entry throws when Serialize is called
        /// on it.
        /// </summary>
        public void WriteMessage(int number, IProtoSerializable[] value)
        {
            if (value != null)
            {
                foreach (var item in value)
                {
                    byte[] bin = item.Serialize();
                    WriteMessage(number, bin);
                }
            }
            else
            {
                WriteEmptyString(number);
            }

        }

        #endregion

        #region WriteAllMessages

        /// <summary>
        /// Writes to the stream argument, not BaseStream. The BinaryWriter is created with
        /// leaveOpen true so disposing it leaves stream open, and it writes the fixed-width cases
        /// little-endian. Each field's wire_type picks both the tag and the encoding. A value whose
        /// runtime type fits no case throws and stops the loop, with the earlier fields already
        /// written.
        /// </summary>
        public void WriteAllMessages(Stream stream, ProtoFieldResult[] fields)
        {
            using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                foreach (ProtoFieldResult field in fields)
                {
                    WriteTag(stream, field.number, field.wire_type);

                    switch (field.wire_type)
                    {
                        case WireType.Variant:
                            // An int goes through uint, so -1 takes five bytes (0xFFFFFFFF) here
                            // instead of the ten WriteMessage(int) writes, and ProtoReader's Int32
                            // cast still reads it back as -1. Other types, including the bool
                            // ProtoReader stores for Bool fields, throw.
                            if (field.value is long)
                            {
                                WriteVarInt(stream, (ulong)(long)field.value);
                            }
                            else if (field.value is ulong)
                            {
                                WriteVarInt(stream, (ulong)field.value);
                            }
                            else if (field.value is int)
                            {
                                WriteVarInt(stream, (uint)(int)field.value);
                            }
                            else if (field.value is uint)
                            {
                                WriteVarInt(stream, (uint)field.value);
                            }
                            else if (field.value is Enum)
                            {
                                // Convert.ToUInt64 throws OverflowException for a negative enum
                                // value.
                                WriteVarInt(stream, Convert.ToUInt64(field.value));
                            }
                            else throw new Exception();
                            break;

                        case WireType.Fixed64:
                            if (field.value is long)
                            {
                                writer.Write((long)field.value);
                            }
                            else if (field.value is ulong)
                            {
                                writer.Write((ulong)field.value);
                            }
                            else if (field.value is double)
                            {
                                writer.Write((double)field.value);
                            }
                            else if (field.value is byte[])
                            {
                                // An unknown field keeps the raw bytes ProtoReader read.
                                writer.Write(field.value as byte[]);
                            }
                            else throw new NotSupportedException();
                            break;

                        // A length varint from VarIntToBytes goes before the bytes; typed arrays
                        // from packed reads match neither case and throw NotSupportedException.
                        case WireType.String:
                            if (field.value is string)
                            {
                                byte[] str = Encoding.UTF8.GetBytes(field.value as string);
                                writer.Write(VarIntToBytes((ulong)str.Length));
                                writer.Write(str);
                            }
                            else if(field.value is byte[])
                            {
                                writer.Write(VarIntToBytes((ulong)(field.value as byte[]).Length));
                                writer.Write(field.value as byte[]);
                            }
                            else throw new NotSupportedException();
                            break;


                        // A byte[] here is the raw payload ProtoReader keeps for Fixed32 fields it
                        // doesn't convert, written back as is.
                        case WireType.Fixed32:
                            if (field.value is int)
                            {
                                writer.Write((int)field.value);
                            }
                            else if (field.value is uint)
                            {
                                writer.Write((uint)field.value);
                            }
                            else if (field.value is float)
                            {
                                writer.Write((float)field.value);
                            }
                            else if (field.value is byte[])
                            {
                                writer.Write(field.value as byte[]);
                            }
                            else throw new NotSupportedException("32 bits fixed value only support int, uint, float and raw bytes");
                            break;

                        // Values are zigzag-encoded before the varint, so -2 is written as 3 and 2
                        // as 4.
                        case WireType.SignedVariant:
                            if (field.value is int)
                            {
                                WriteVarInt(stream, (uint)ToZigZag((int)field.value));
                            }
                            else if (field.value is long)
                            {
                                WriteVarInt(stream, (ulong)ToZigZag((long)field.value));
                            }
                            else throw new NotSupportedException("ZigZag encoding is only supported by signed integer (32/64 bits).");
                            break;

                        case WireType.None:
                        default:
                            throw new NotSupportedException();
                    }
                }
            }
        } // WriteAllMessages()

        /// <summary>
        /// Masking to three bits keeps the wire type from spilling into the field number: number 3
        /// with wire type 0 gives 24 (0x18), and number 1 with wire type 2 gives 0x0A.
        /// </summary>
        private void WriteTag(Stream stream, int number, int wireType = (int)WireType.Variant)
        {
            WriteVarInt(stream, ((ulong)number << 3) | (((uint)wireType) & 0x07));
        }

        private void WriteTag(Stream stream, int number, WireType wireType = WireType.Variant)
        {
            WriteVarInt(stream, ((ulong)number << 3) | (((uint)wireType) & 0x07));
        }

        /// <summary>
        /// Base-128 encoding, least significant group first: each byte carries seven bits, and a
        /// set high bit means more bytes follow. 300 gives 0xAC 0x02 (0x2C | 0x80, then 2). A ulong
        /// needs at most ten bytes, so a full-length result is returned without trimming.
        /// </summary>
        private byte[] VarIntToBytes(ulong value)
        {
            byte[] array = new byte[10];
            int len = 0;
            ulong v = value;
            while(v >= 0x80)
            {
                // The byte cast keeps only the low eight bits, that is the next seven value bits
                // plus the continuation flag.
                array[len++] = (byte)(v | 0x80);
                v >>= 7;
            }
            array[len++] = (byte)v;
            if (len < 10)
            {
                byte[] new_array = new byte[len];
                Buffer.BlockCopy(array, 0, new_array, 0, len);
                return new_array;
            }
            return array;
        }

        private int WriteVarInt(Stream s, ulong value)
        {
            byte[] b = VarIntToBytes(value);
            s.Write(b, 0, b.Length);
            return b.Length;
        }

        /// <summary>
        /// ZigZag maps signed values so small magnitudes stay short: the shift by 31 gives 0 for
        /// non-negative values and all ones for negative ones, so 0 maps to 0, -1 to 1, 1 to 2 and
        /// -2 to 3.
        /// </summary>
        private int ToZigZag(int value)
        {
            return (value << 1) ^ (value >> 31);
        }

        /// <summary>
        /// The same mapping on 64 bits with a shift by 63.
        /// </summary>
        private long ToZigZag(long value)
        {
            return (value << 1) ^ (value >> 63);
        }
        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// Closes the base stream only when leaveOpen was false, then drops the reference so any
        /// later call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_BaseStream != null)
            {
                if (!_leaveOpen)
                    m_BaseStream.Close();
                m_BaseStream = null;
            }
        }

        #endregion
    }
}

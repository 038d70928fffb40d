/*
 * Decodes protocol buffer wire data from a stream into ProtoFieldResult entries. ReadAllMessages
 * loops over the fields: it reads a varint tag, looks up the first ProtoFieldInfo with the same
 * number, and lets ReadMessageValue send the tag's wire type to a per-type reader. That reader
 * stores a converted value and a success flag on the result. Fixed-size and length-delimited
 * payloads come through ReadLengthDelimited, which throws rather than return short data. Varints
 * come through ReadVarInt32 or TryReadVarInt64. GetPackedValue decodes one packed payload into a
 * typed array apart from the field loop, and the only shared state is the base stream, which
 * Dispose closes when leaveOpen is false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// Represents a reader for the google ProtoBuffer.
    /// </summary>
    public class ProtoReader : IDisposable
    {
        /// <summary>
        /// The base data stream.
        /// </summary>
        private Stream m_BaseStream;
        /// <summary>
        /// When false, Dispose closes the base stream; the stream constructor defaults it to true,
        /// so by default the caller keeps ownership of the stream.
        /// </summary>
        private bool _leaveOpen;

        /// <summary>
        /// The merge warning.
        /// </summary>
        public const string MergeNotImplemented = "Warning: Message should be merged, but this is not yet implemented!";

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoBuffer.Serialization.ProtoReader"/> class.
        /// </summary>
        /// <param name="stream">Stream.</param>
        /// <param name="leaveOpen">If set to <c>true</c> leave open.</param>
        public ProtoReader(Stream stream, bool leaveOpen = true)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
			m_BaseStream = stream;
			_leaveOpen = leaveOpen;
        }

        /// <summary>
        /// Leaves BaseStream null, so reading needs the overloads that take a stream or byte array,
        /// and Dispose then does nothing.
        /// </summary>
        public ProtoReader()
        {
            m_BaseStream = null;
            _leaveOpen = false;
        }

        /// <summary>
        /// Gets the base stream.
        /// </summary>
        /// <value>The base stream.</value>
        public Stream BaseStream
        {
            get { return m_BaseStream; }
        }

        /// <summary>
        /// Reads all messages from the given data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="fields">Fields.</param>
        public ProtoFieldResult[] ReadAllMessages(byte[] data, params ProtoFieldInfo[] fields)
        {
            // The MemoryStream is disposed once the results are built; every value has already
            // been read out into its own array or converted value by then.
            using (var ds = new MemoryStream(data))
            {
                return ReadAllMessages(ds, fields);
            }
        }

        /// <summary>
        /// Reads all ProtoBuffer Messages within the Stream.
        /// </summary>
        /// <returns>The messages.</returns>
        /// <param name="s">S.</param>
        /// <param name="fields">Fields.</param>
        public ProtoFieldResult[] ReadAllMessages(Stream s, params ProtoFieldInfo[] fields)
        {
            List<ProtoFieldResult> messages = new List<ProtoFieldResult>();
            // Counts fields in read order from 0; it is already advanced for the field being read
            // when an exception reaches the catch below.
            int index = 0;

            try
            {
                while (true)
                {
                    // A -1 means the stream ended at or inside the tag and is taken as the normal
                    // end of the message; a tag of 0 cannot name a field, since protobuf field
                    // numbers start at 1.
                    int tag = ReadVarInt32(s);
                    if (tag == -1)
                    {
                        break;
                    }
                    else if (tag == 0)
                        throw new InvalidDataException();

                    // The result is built from the raw tag; its number drives the lookup below and
                    // its wire_type picks the reader in ReadMessageValue.
                    ProtoFieldResult field = new ProtoFieldResult(tag);
                    field.index = index++;

                    // With duplicate numbers in fields, FirstOrDefault takes the first matching
                    // entry; a null fields array makes every field read as Unknown.
                    ProtoFieldInfo info = fields != null ?
                        fields.FirstOrDefault(k => k.number == field.number) :
                        null;
					
                    // An entry whose number is 0 or less counts as no entry, so the field reads as
                    // Unknown: varints stay long, and fixed and length-delimited fields stay raw
                    // byte arrays.
                    if (info != null && info.number > 0)
                    {
                        if (field.number != info.number)
                                throw new Exception();

                        field.name = info.name;
                        // ispacked only affects wire type String payloads; the varint and fixed
                        // readers ignore it.
                        ReadMessageValue(s, ref field, info.type, info.ispacked);
                    }
                    else
                    {
                        ReadMessageValue(s, ref field, ValueTypes.Unknown);
                    }

                    // A field that could not be fully read makes the message invalid.
                    if (!field.success)
                    {
                        throw new InvalidDataException("Stream too short! Field " + field.number + " is cut short.");
                    }

                    messages.Add(field);

                }// while()

            }
            catch(Exception)
            {
                if (fields != null && index > 0 && index-1 < fields.Length)
                {
                    ProtoFieldInfo f = fields[index - 1];
                    System.Diagnostics.Debug.WriteLine("ProtoError>>> number:{0}, type:{1}, name:{2}", f.number, f.type, f.name ?? "");
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("Error in ProtoBuffer!");
                }
                // After logging, the exception goes on to the caller, so a malformed or truncated
                // message is never taken for a complete one.
                throw;
            }

            return messages.ToArray();
        }

        /// <summary>
        /// Reads all messages.
        /// </summary>
        /// <returns>The all messages.</returns>
        /// <param name="fields">Fields.</param>
        public ProtoFieldResult[] ReadAllMessages(params ProtoFieldInfo[] fields)
        {
            // Reads from the current position of BaseStream until it ends, so the rest of the
            // stream is consumed.
            return ReadAllMessages(m_BaseStream, fields);
        }

        /// <summary>
        /// Gets the next message ProtoBuffer.
        /// </summary>
        /// <returns>The next message.</returns>
        public ProtoFieldResult ReadNextMessage()
        {
            // Reads a single tag and its value. For a tag of -1 (end of stream) or 0 no value is
            // read, so callers check result.tag; unlike ReadAllMessages, a varint value cut short
            // comes back with success false instead of throwing.
            ProtoFieldResult result = new ProtoFieldResult(ReadVarInt32(m_BaseStream));
            if (result.tag > 0)
                ReadMessageValue(m_BaseStream, ref result, ValueTypes.Unknown);

            return result;
        }

        /// <summary>
        /// Wire types other than these four, SignedVariant included, throw. The case chosen decides
        /// how many bytes are consumed, so the tag's wire type must match what was written for
        /// later tags to line up.
        /// </summary>
        private void ReadMessageValue(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
        {
            switch (r.wire_type)
            {
                case WireType.None:
                    throw new Exception();
                case WireType.Variant:
                    ReadVariant(s, ref r, type, ispacked);
                    break;
                case WireType.Fixed64:
                    ReadFixed64(s, ref r, type, ispacked);
                    break;
                case WireType.String:
                    ReadBinary(s, ref r, type, ispacked);
                    break;
                case WireType.Fixed32:
                    ReadFixed32(s, ref r, type, ispacked);
                    break;
                default:
                    throw new Exception();

            }// switch()
        }

        private void ReadVariant(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
        {
			long temp = 0;
            // success is false when the stream ends mid-varint or ten bytes pass without a final
            // byte; the partial bits are still converted below, and ReadAllMessages then throws.
            r.success = TryReadVarInt64(s, out temp);

            switch(type)
            {
                // Keeping the low 32 bits lets a negative int32 sent as a ten-byte varint come
                // back intact: 0xFFFFFFFFFFFFFFFF becomes -1.
                case ValueTypes.Enum:
                case ValueTypes.Int32:
                    r.value = (int)temp;
                    break;

                case ValueTypes.Int64:
                    r.value = temp;
                    break;

                case ValueTypes.UInt32:
                    r.value = (uint) temp;
                    break;

                case ValueTypes.UInt64:
                    r.value = (ulong) temp;
                    break;

                // Only exactly 1 reads as true; 0, 2 or any other value gives false.
                case ValueTypes.Bool:
                    r.value = temp == 1;
                    break;

                // ZigZag decode: the low bit becomes an all-zero or all-one sign mask, and the
                // rest is the magnitude. For 3: -(1) is -1, 3 >> 1 is 1, and -1 ^ 1 gives -2.
                case ValueTypes.SInt32:
                    r.value = ((-(int)(temp & 0x01)) ^ ((int)(temp >> 1) & int.MaxValue));
                    break;

                // Same decode on 64 bits: 4 gives -(0) ^ 2 = 2, and 1 gives -1 ^ 0 = -1.
                case ValueTypes.SInt64:
                    r.value = ((-(temp & 0x01)) ^ ((temp >> 1) & long.MaxValue));
                    break;

                // Unknown and any other type keep the whole 64-bit value as a long.
                default:
                    r.value = temp;
                    break;
            }

        }// ReadVariant()

        private void ReadFixed32(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
        {
            // Reads until all 4 bytes arrive, as a stream may deliver data in pieces; a stream that
            // ends first is reported as too short.
            byte[] buffer = ReadLengthDelimited(s, 4);

            // BitConverter reads the bytes in the host's byte order. Other types keep the raw four
            // bytes, which ProtoWriter.WriteAllMessages writes back unchanged under wire type
            // Fixed32.
            switch (type)
            {
                case ValueTypes.Fixed32:
                    r.value = BitConverter.ToUInt32(buffer, 0);
                    break;

                case ValueTypes.SFixed32:
                    r.value = BitConverter.ToInt32(buffer, 0);
                    break;

                case ValueTypes.Float:
                    r.value = BitConverter.ToSingle(buffer, 0);
                    break;

                default:
                    r.value = buffer;
                    break;
            };

            // Set without a check because ReadLengthDelimited throws rather than return fewer than
            // four bytes.
            r.success = true;
        }// ReadFixed32

        private void ReadFixed64(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
        {
            // Same as ReadFixed32 with eight bytes; other types keep the raw eight bytes for the
            // Fixed64 byte[] case of WriteAllMessages.
            byte[] buffer = ReadLengthDelimited(s, 8);

            switch (type)
            {
                case ValueTypes.Fixed64:
                    r.value = BitConverter.ToUInt64(buffer, 0);
                    break;

                case ValueTypes.SFixed64:
                    r.value = BitConverter.ToInt64(buffer, 0);
                    break;

                case ValueTypes.Double:
                    r.value = BitConverter.ToDouble(buffer, 0);
                    break;

                default:
                    r.value = buffer;
                    break;
            };

            r.success = true;
        }

        private void ReadBinary(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
        {
            // If the stream ends inside the length prefix, ReadVarInt32 gives -1, which
            // ReadLengthDelimited rejects as an invalid length.
            int count = ReadVarInt32(s);
            byte[] binary = ReadLengthDelimited(s, count);

            if (ispacked)
            {
                Array array = null;

                // Fixed-width arrays are sized from the byte count (count >> 2 for four-byte,
                // count >> 3 for eight-byte types) and filled by one raw copy after the switch.
                // For 12 bytes of Fixed32 that is three uints. A count that is not a multiple of
                // the element size leaves the array smaller than binary, and Buffer.BlockCopy
                // throws ArgumentException.
                switch (type)
                {
                    case ValueTypes.Fixed32:
                        array = new uint[count >> 2];
                        break;

                    case ValueTypes.SFixed32:
                        array = new int[count >> 2];
                        break;

                    case ValueTypes.Float:
                        array = new float[count >> 2];
                        break;

                    case ValueTypes.Fixed64:
                        array = new ulong[count >> 3];
                        break;

                    case ValueTypes.SFixed64:
                        array = new long[count >> 3];
                        break;

                    case ValueTypes.Double:
                        array = new double[count >> 3];
                        break;

                    // One byte per bool, copied unchanged.
                    case ValueTypes.Bool:
                        array = new bool[count];
                        break;


                    case ValueTypes.Int32:
                    case ValueTypes.UInt32:
                    case ValueTypes.Enum:
                    case ValueTypes.SInt32:
                        // Elements are decoded until TryReadVarInt32 fails, so the end of binary
                        // stops the loop, and a final varint cut short is silently left out.
                        using (var ms = new MemoryStream(binary))
                        {
                            var list = new List<int>();
							int temp;
                            if (type == ValueTypes.SInt32)
                            {
                                while (TryReadVarInt32(ms, out temp))
                                    list.Add((-(temp & 0x01)) ^ ((temp >> 1) & int.MaxValue));
                            }
                            else
                            {
                                while (TryReadVarInt32(ms, out temp))
                                    list.Add(temp);
                            }

                            // The int list is copied bit for bit into a uint array, so a decoded
                            // -1 becomes 4294967295 with no range check.
                            if (type == ValueTypes.UInt32)
                            {
                                var uints = new uint[list.Count];
                                if (uints.Length > 0)
                                    Buffer.BlockCopy(list.ToArray(), 0, uints, 0, list.Count << 2);
                                r.value = uints;
                            }
                            else
                                r.value = list.ToArray();
                        }
                        r.success = true;
                        return;

                    case ValueTypes.Int64:
                    case ValueTypes.UInt64:
                    case ValueTypes.SInt64:
                        // Same as the 32-bit branch using TryReadVarInt64, with an eight-byte
                        // bitwise copy into ulong for UInt64.
                        using (var ms = new MemoryStream(binary))
                        {
                            var list = new List<long>();
                            long temp;
                            if (type == ValueTypes.SInt64)
                            {
                                while (TryReadVarInt64(ms, out temp))
                                    list.Add((-(temp & 0x01)) ^ ((temp >> 1) & long.MaxValue));
                            }
                            else
                            {
                                while (TryReadVarInt64(ms, out temp))
                                    list.Add(temp);
                            }
                            if (type == ValueTypes.UInt64)
                            {
                                var ulongs = new ulong[list.Count];
                                if (ulongs.Length > 0)
                                    Buffer.BlockCopy(list.ToArray(), 0, ulongs, 0, list.Count << 3);
                                r.value = ulongs;
                            }
                            else
                                r.value = list.ToArray();
                        }
                        r.success = true;
                        return;

                    default:
                        // unknow value:
                        r.value = binary;
                        r.success = true;
                        return;
                }

                // Only the fixed-width and Bool cases reach this point; an empty payload leaves a
                // zero-length array and skips the copy.
                if (array != null && array.Length > 0)
                    Buffer.BlockCopy(binary, 0, array, 0, binary.Length);

                r.value = array;

            }
            else
            {
                // Without packing only String is decoded (as UTF-8); Bytes, Message and every
                // other type keep the raw bytes, so a nested message has to be read again from
                // those bytes.
                switch (type)
                {
                    case ValueTypes.String:
                        r.value = System.Text.Encoding.UTF8.GetString(binary);
                        break;

                    case ValueTypes.Bytes:
                    case ValueTypes.Message:
                        r.value = binary;
                        break;

                    default:
                        r.value = binary;
                        break;
                }

            }

            r.success = true;
        }

        /// <summary>
        /// The byte-array overload wraps data in a MemoryStream that must begin at the length
        /// prefix, not at a tag.
        /// </summary>
        public T[] GetPackedValue<T>(byte[] data, ValueTypes type)
        {
            using (var ds = new MemoryStream(data))
            {
                return GetPackedValue<T>(ds, type);
            }
        }

        public T[] GetPackedValue<T>(Stream s, ValueTypes type)
        {
            // No tag is read here: s must be positioned at the length prefix of the packed
            // payload.
            int count = ReadVarInt32(s);

            byte[] binary = ReadLengthDelimited(s, count);

            // T has to match the element type each case builds (uint for Fixed32 and UInt32, int
            // for SFixed32, Int32, Enum and SInt32, long for SFixed64, Int64 and SInt64, ulong for
            // Fixed64 and UInt64, float, double or bool), or the as cast can return null.
            switch (type)
            {
                case ValueTypes.Fixed32:
                    // Unlike ReadBinary, trailing bytes short of a whole element are ignored: a
                    // count of 6 gives one uint from bytes 0 to 3, and bytes 4 and 5 are dropped.
                    var fixed32s = new uint[count >> 2];
                    for (int i = 0; i < fixed32s.Length; i++)
                        fixed32s[i] = BitConverter.ToUInt32(binary, i << 2);
                    return fixed32s as T[];

                case ValueTypes.SFixed32:
                    var sfixed32s = new int[count >> 2];
                    for (int i = 0; i < sfixed32s.Length; i++)
                        sfixed32s[i] = BitConverter.ToInt32(binary, i << 2);
                    return sfixed32s as T[];

                case ValueTypes.Float:
                    var floats = new float[count >> 2];
                    for (int i = 0; i < floats.Length; i++)
                        floats[i] = BitConverter.ToSingle(binary, i << 2);
                    return floats as T[];

                case ValueTypes.Fixed64:
                    var fixed64s = new ulong[count >> 3];
                    for (int i = 0; i < fixed64s.Length; i++)
                        fixed64s[i] = BitConverter.ToUInt64(binary, i << 3);
                    return fixed64s as T[];

                case ValueTypes.SFixed64:
                    var sfixed64s = new long[count >> 3];
                    for (int i = 0; i < sfixed64s.Length; i++)
                        sfixed64s[i] = BitConverter.ToInt64(binary, i << 3);
                    return sfixed64s as T[];

                case ValueTypes.Double:
                    var doubles = new double[count >> 3];
                    for (int i = 0; i < doubles.Length; i++)
                        doubles[i] = BitConverter.ToDouble(binary, i << 3);
                    return doubles as T[];

                // One byte per element; count equals binary.Length because ReadLengthDelimited
                // returns exactly count bytes.
                case ValueTypes.Bool:
                    var bools = new bool[count];
                    Buffer.BlockCopy(binary, 0, bools, 0, count);
                    return bools as T[];


                case ValueTypes.Int32:
                case ValueTypes.UInt32:
                case ValueTypes.Enum:
                case ValueTypes.SInt32:
                    var varint32s = new List<int>();
                    using (var ms = new MemoryStream(binary))
                    {
                        int temp;
                        // Stops at the end of binary or at a varint cut short, which is left out
                        // of the result.
                        while (TryReadVarInt32(ms, out temp))
                        {
                            if (type == ValueTypes.SInt32)
                                varint32s.Add((-(temp & 0x01)) ^ ((temp >> 1) & int.MaxValue));
                            else
                                varint32s.Add(temp);
                        }   
                    }

                    // The int list is reinterpreted bit for bit, so -1 becomes 4294967295.
                    if (type == ValueTypes.UInt32)
                    {
                        var uint32s = new uint[varint32s.Count];
                        Buffer.BlockCopy(varint32s.ToArray(), 0, uint32s, 0, varint32s.Count << 2);
                        return uint32s as T[];
                    }
                    else
                        return varint32s.ToArray() as T[];

                case ValueTypes.Int64:
                case ValueTypes.UInt64:
                case ValueTypes.SInt64:
                    var varint64s = new List<long>();
                    using (var ms = new MemoryStream(binary))
                    {
                        long temp;
                        while (TryReadVarInt64(ms, out temp))
                        {
                            if (type == ValueTypes.SInt64)
                                varint64s.Add((-(temp & 0x01)) ^ ((temp >> 1) & long.MaxValue));
                            else
                                varint64s.Add(temp);
                        }   
                    }
                    
                    if (type == ValueTypes.UInt64)
                    {
                        var uint64s = new ulong[varint64s.Count];
                        Buffer.BlockCopy(varint64s.ToArray(), 0, uint64s, 0, varint64s.Count << 3);
                        return uint64s as T[];
                    }
                    else
                        return varint64s.ToArray() as T[];

                // String, Bytes, Message, Unknown and any other non-packable type throw.
                default:
                    throw new Exception();
            }
        }

        public T[] UnPackValue<T>(byte[] data, ValueTypes type)
        {
            return GetPackedValue<T>(data, type);
        }

        /// <summary>
        /// Returns exactly count bytes or throws InvalidDataException; a count of 0 reads nothing
        /// and returns an empty array.
        /// </summary>
        private byte[] ReadLengthDelimited(Stream s, int count)
        {
            if (count < 0)
                throw new System.IO.InvalidDataException("Invalid length: " + count + ".");

            // A seekable stream is checked against its remaining length first, so a length prefix
            // larger than the data fails before the buffer is allocated; a single Read that
            // returns fewer bytes also throws.
            if (s.CanSeek)
            {
                if (count > s.Length - s.Position)
                    throw new System.IO.InvalidDataException("Stream too short! Expected " + count + " byte(s).");
                byte[] binary = new byte[count];
                if (s.Read(binary, 0, count) != count)
                    throw new System.IO.InvalidDataException("Stream too short! Expected " + count + " byte(s).");
                return binary;
            }

            // For a stream that can't seek, the chunk is capped at 81920 bytes and data is
            // gathered as it arrives, so a huge declared length only allocates what the stream
            // actually delivers before it ends.
            using (var ms = new MemoryStream())
            {
                byte[] chunk = new byte[Math.Min(count, 81920)];
                int remaining = count;
                while (remaining > 0)
                {
                    int n = s.Read(chunk, 0, Math.Min(remaining, chunk.Length));
                    if (n <= 0)
                        throw new System.IO.InvalidDataException("Stream too short! Expected " + count + " byte(s).");
                    ms.Write(chunk, 0, n);
                    remaining -= n;
                }
                return ms.ToArray();
            }
        }

        public T[] UnPackValue<T>(Stream s, ValueTypes type)
        {
            return GetPackedValue<T>(s, type);
        }

        /// <summary>
        /// Reads at most five bytes (shifts 0 to 28), least significant seven-bit group first: 0x96
        /// 0x01 gives 0x16 | (1 &lt;&lt; 7) = 150. End of stream at any byte returns -1 and drops
        /// the bytes already read. After five continuation bytes it stops with the bits so far and
        /// leaves the rest in the stream.
        /// </summary>
        private int ReadVarInt32(Stream s)
        {
            int shift = 0;
            int b;
            int result = 0;
            while (shift < 35)
            {
                b = s.ReadByte();
                if (b == -1)
                    return -1;
                result = result | ((b & 0x7f) << shift);
                if ((b & 0x80) == 0)
                {
					break;
                }
                shift += 7;
            }
            return result;
        }

        /// <summary>
        /// Returns false when the stream ends mid-varint or ten bytes pass without a final byte;
        /// result then holds the low 32 bits read so far. A negative int32 takes ten bytes.
        /// </summary>
        private bool TryReadVarInt32(Stream s, out int result)
        {
            long value;
            bool done = TryReadVarInt64(s, out value);
            result = (int)value;
            return done;
        }

        private long ReadVarInt64(Stream s)
        {
            int shift = 0;
            long b;
            long result = 0;
            while (shift < 70)
            {
                b = s.ReadByte();
                if (b == -1)
                    return -1;
                result = result | ((b & 0x7f) << shift);
                if ((b & 0x80) == 0)
                {
					break;
                }
                shift += 7;
            }
            return result;
        }

        /// <summary>
        /// Reads up to ten bytes, enough for any 64-bit value: -1 as an int32 arrives as nine 0xFF
        /// bytes and a final 0x01, which fill all 64 bits and give -1. b is a long, because an int
        /// shift by 63 would be taken mod 32.
        /// </summary>
        private bool TryReadVarInt64(Stream s, out long result)
        {
            int shift = 0;
            result = 0;
            while (shift < 70)
            {
                long b = s.ReadByte();
                if (b == -1)
                    break;

                result = result | ((b & 0x7f) << shift);
                if ((b & 0x80) == 0)
                    return true;
                shift += 7;
            }
            return false;
        }

        private long ReadVariant(Stream s, int maxShift)
        {
            int shift = 0;
            long b;
            long result = 0;
            while (shift < maxShift)
            {
                b = s.ReadByte();
                if (b == -1)
                    return -1;
                result = result | ((b & 0x7f) << shift);
                if ((b & 0x80) == 0)
                {
					break;
                }
                shift += 7;
            }
            return result;
        }

        private bool TryReadVariant(Stream s, int maxShift, out long result)
        {
            int shift = 0;
            result = 0;
            while (shift < maxShift)
            {
                long b = s.ReadByte();
                if (b == -1)
                    break;

                result = result | ((b & 0x7f) << shift);
                if ((b & 0x80) == 0)
                    return true;
                shift += 7;
            }
            return false;
        }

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

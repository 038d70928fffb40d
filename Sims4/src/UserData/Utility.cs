/*
 * Shared helpers for tray and gallery files: French or English labels for file types and exchange
 * item kinds, extension checks, base-128 varint readers and writers, and decoding of files that
 * start with a 24-byte header. Snappy-compressed blocks are unpacked, and JPEGs, plain or encoded,
 * are loaded with an optional alpha mask. A tray image flows from LoadImageWithAlpha through
 * CreateDecoderStream into a MemoryStream, where its JPEG markers are parsed and any mask is
 * merged. The class keeps no fields; each call builds its own transform and streams, so calls can
 * come in any order.
 */
using System;
using System.Globalization;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Sims4.UserData.Compression;

using DRASANEX.Sims4.Network;
using Consts = DRASANEX.Sims4.Network.Consts;
using ProtoBuf;
using Sims4.GameData.IO;

namespace Sims4.UserData
{
    public static class Utility
    {
        /// <summary>
        /// Turns an extension or a name into an upper-case key for a label. With a leading dot it
        /// is an extension: ".bpi" gives "BPI" and "BluePrint Image (BPI)". Otherwise the file name
        /// without its last extension is used: "room" gives "Room (ROOM)", while "saves/house.hhi"
        /// gives "HOUSE" and so "File HOUSE". A null argument fails at StartsWith.
        /// </summary>
        public static string GetFileTypeDescription(string filetype)
        {
            string cleanfiletype;

            if (filetype.StartsWith("."))
            {
                cleanfiletype = filetype.TrimStart('.').ToUpper();
            }
            else
            {
                cleanfiletype = Path.GetFileNameWithoutExtension(filetype).TrimStart('.').ToUpper();
            }

            // Only a French UI culture gets the French labels; every other language uses the
            // English switch. Both switches cover the same eight keys and fall back to a generic
            // label that shows the key.
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr")
            {
                switch (cleanfiletype)
                {
                    case "TRAYITEM":
                        return String.Format("Contenu Galerie ({0})", cleanfiletype);
                    case "HOUSEHOLDBINARY":
                        return String.Format("Foyer ({0})", cleanfiletype);
                    case "BLUEPRINT":
                        return String.Format("Terrain ({0})", cleanfiletype);
                    case "ROOM":
                        return String.Format("Pièce ({0})", cleanfiletype);
                    case "SGI":
                        return String.Format("Image Sim de la Galerie ({0})", cleanfiletype);
                    case "HHI":
                        return String.Format("Image Foyer ({0})", cleanfiletype);
                    case "BPI":
                        return String.Format("Image Terrain ({0})", cleanfiletype);
                    case "RMI":
                        return String.Format("Image Pièce ({0})", cleanfiletype);
                    default:
                        return String.Format("Fichier {0}", cleanfiletype);
                }
            }
            else
            {
                switch (cleanfiletype)
                {
                    case "TRAYITEM":
                        return String.Format("Gallery Content ({0})", cleanfiletype);
                    case "HOUSEHOLDBINARY":
                        return String.Format("Household ({0})", cleanfiletype);
                    case "BLUEPRINT":
                        return String.Format("Lot ({0})", cleanfiletype);
                    case "ROOM":
                        return String.Format("Room ({0})", cleanfiletype);
                    case "SGI":
                        return String.Format("Sim Gallery Image ({0})", cleanfiletype);
                    case "HHI":
                        return String.Format("Household Image ({0})", cleanfiletype);
                    case "BPI":
                        return String.Format("BluePrint Image ({0})", cleanfiletype);
                    case "RMI":
                        return String.Format("Room Image ({0})", cleanfiletype);
                    default:
                        return String.Format("File {0}", cleanfiletype);
                }
            }
        }

        #region TrayItem Type To String
        /// <summary>
        /// A French UI names three item types and leaves the rest to the enum name. Other cultures
        /// rename only Blueprint to "Lot", so Household and Room keep their enum names.
        /// </summary>
        public static string TrayItemTypeToString(DRASANEX.Sims4.Network.Consts.ExchangeItemTypes trayitem)
        {
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr")
            {
                switch (trayitem)
                {
                    case Consts.ExchangeItemTypes.Household:
                        return "Foyer";
                    case Consts.ExchangeItemTypes.Blueprint:
                        return "Terrain";
                    case Consts.ExchangeItemTypes.Room:
                        return "Pièce";
                    default:
                        return trayitem.ToString();
                }
            }
            else
            {
                if (trayitem == Consts.ExchangeItemTypes.Blueprint) return "Lot";
            }
            return trayitem.ToString();
        }
        #endregion

        #region IsFileValid
        /// <summary>
        /// The extension is lower-cased and keeps its dot, so "A.TrayItem" matches ".trayitem",
        /// which every named type accepts. AllTypes takes the union of the other three lists. A
        /// name with no extension, or any other enum value, gives false.
        /// </summary>
        public static bool IsFileValid(string filename, DRASANEX.Sims4.Network.Consts.ExchangeItemTypes type)
        {
            string extension = Path.GetExtension(filename).ToLower();
            switch (type)
            {
                case Consts.ExchangeItemTypes.Household:
                    if (extension == ".trayitem" ||
                        extension == ".householdbinary" ||
                        extension == ".hhi" ||
                        extension == ".sgi")
                    {
                        return true;
                    }
                    break;
                case Consts.ExchangeItemTypes.Blueprint:
                    if (extension == ".trayitem" ||
                        extension == ".blueprint" ||
                        extension == ".bpi")
                    {
                        return true;
                    }
                    break;
                case Consts.ExchangeItemTypes.Room:
                    if (extension == ".trayitem" ||
                        extension == ".room" ||
                        extension == ".rmi")
                    {
                        return true;
                    }
                    break;
                case Consts.ExchangeItemTypes.AllTypes:
                    if (extension == ".trayitem" ||
                        extension == ".householdbinary" ||
                        extension == ".hhi" ||
                        extension == ".sgi" ||
                        extension == ".blueprint" ||
                        extension == ".bpi" ||
                        extension == ".room" ||
                        extension == ".rmi")
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }
        #endregion

        #region 7Bit Encoded
        /// <summary>
        /// The Int16 readers decode as Int32 and keep only the low 16 bits through the cast, so a
        /// three-byte encoding of 70000 comes back as 4464.
        /// </summary>
        public static short Read7BitEncodedInt16(BinaryReader br)
        {
            int length;
            return (short)Read7BitEncodedInt32(br, out length);
        }
        public static short Read7BitEncodedInt16(Stream stream)
        {
            int length;
            return (short)Read7BitEncodedInt32(stream, out length);
        }
        public static short Read7BitEncodedInt16(byte[] data, int start)
        {
            int length;
            return (short)Read7BitEncodedInt32(data, start, out length);
        }
        public static int Read7BitEncodedInt32(BinaryReader br)
        {
            int length;
            return Read7BitEncodedInt32(br, out length);
        }
        public static int Read7BitEncodedInt32(Stream stream)
        {
            int length;
            return Read7BitEncodedInt32(stream, out length);
        }
        public static int Read7BitEncodedInt32(byte[] data, int start)
        {
            int length;
            return Read7BitEncodedInt32(data, start, out length);
        }
        public static long Read7BitEncodedInt64(BinaryReader br)
        {
            int length;
            return Read7BitEncodedInt64(br, out length);
        }
        public static long Read7BitEncodedInt64(Stream stream)
        {
            int length;
            return Read7BitEncodedInt64(stream, out length);
        }
        public static long Read7BitEncodedInt64(byte[] data, int start)
        {
            int length;
            return Read7BitEncodedInt64(data, start, out length);
        }
        public static short Read7BitEncodedInt16(BinaryReader br, out int length)
        {
            return (short)Read7BitEncodedInt32(br, out length);
        }
        public static short Read7BitEncodedInt16(Stream stream, out int length)
        {
            return (short)Read7BitEncodedInt32(stream, out length);
        }
        public static short Read7BitEncodedInt16(byte[] data, int start, out int length)
        {
            return (short)Read7BitEncodedInt32(data, start, out length);
        }
        /// <summary>
        /// Reads a little-endian base-128 varint: each byte adds its low 7 bits at the current
        /// shift, and a clear top bit ends the value. Bytes 0xAC 0x02 give 0x2C, then 2 &lt;&lt; 7
        /// = 256, so 300 with length 2. The loop stops when shift reaches 35, so at most five bytes
        /// are read, and the fifth adds only its low four bits. At the end of data
        /// BinaryReader.ReadByte throws EndOfStreamException.
        /// </summary>
        public static int Read7BitEncodedInt32(BinaryReader br, out int length)
        {
            int result = 0;
            int shift = 0;
            length = 0;
            while (shift != 35)
            {
                int b = br.ReadByte();
                length++;
                result |= (b & 127) << shift;
                if ((b & 128) == 0)
                {
                    return result;
                }
                shift += 7;
            }
            return result;
        }
        /// <summary>
        /// Same decoding over Stream.ReadByte, which gives -1 at the end. When that happens before
        /// the first byte, the method returns -1 with length 0, which marks an exhausted stream for
        /// callers such as GetTrayItemID.
        /// </summary>
        public static int Read7BitEncodedInt32(Stream stream, out int length)
        {
            int result = 0;
            int shift = 0;
            length = 0;
            while (shift != 35)
            {
                int b = stream.ReadByte();
                if (b == -1 && shift == 0)
                {
                    return -1;
                }
                length++;
                result |= (b & 127) << shift;
                if ((b & 128) == 0)
                {
                    return result;
                }
                shift += 7;
            }
            return result;
        }
        /// <summary>
        /// Reads from data starting at start without touching any stream; length tells callers how
        /// many bytes to step past. Running off the end of the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int Read7BitEncodedInt32(byte[] data, int start, out int length)
        {
            int result = 0;
            int shift = 0;
            length = 0;
            while (shift != 35)
            {
                int b = data[start++];
                length++;
                result |= (b & 127) << shift;
                if ((b & 128) == 0)
                {
                    return result;
                }
                shift += 7;
            }
            return result;
        }
        /// <summary>
        /// Each byte is widened to long before shifting, so bits above 31 are kept. The loop stops
        /// at shift 70, so at most ten bytes are read, and at shift 63 only the lowest bit of the
        /// tenth byte fits.
        /// </summary>
        public static long Read7BitEncodedInt64(BinaryReader br, out int length)
        {
            long result = 0L;
            int shift = 0;
            length = 0;
            while (shift != 70)
            {
                long b = br.ReadByte();
                length++;
                result |= (b & 127L) << shift;
                if ((b & 128L) == 0L)
                {
                    return result;
                }
                shift += 7;
            }
            return result;
        }
        /// <summary>
        /// As with the Int32 stream reader, an empty stream gives -1 with length 0.
        /// </summary>
        public static long Read7BitEncodedInt64(Stream stream, out int length)
        {
            long result = 0L;
            int shift = 0;
            length = 0;
            while (shift != 70)
            {
                long b = stream.ReadByte();
                if (b == -1L && shift == 0)
                {
                    return -1L;
                }
                length++;
                result |= (b & 127L) << shift;
                if ((b & 128L) == 0L)
                {
                    return result;
                }
                shift += 7;
            }
            return result;
        }
        public static long Read7BitEncodedInt64(byte[] data, int start, out int length)
        {
            long result = 0L;
            int shift = 0;
            length = 0;
            while (shift != 70)
            {
                long b = data[start++];
                length++;
                result |= (b & 127L) << shift;
                if ((b & 128L) == 0L)
                {
                    return result;
                }
                shift += 7;
            }
            return result;
        }
        /// <summary>
        /// Writes the low 7 bits first, with the top bit set while more bits remain. The cast to
        /// ulong makes a negative value take ten bytes: -1 becomes nine 0xFF bytes and a final
        /// 0x01, and 300 becomes 0xAC 0x02.
        /// </summary>
        public static void Write7BitEncodedInt(BinaryWriter store, long value)
        {
            ulong num;
            for (num = (ulong)value; num >= 128UL; num >>= 7)
            {
                store.Write((byte)(num | 128UL));
            }
            store.Write((byte)num);
        }
        /// <summary>
        /// Counts the bytes Write7BitEncodedInt would emit: one, plus one per 7-bit shift while the
        /// value is 128 or more. So 127 gives 1, 128 gives 2 and 16384 gives 3. A negative short
        /// counts as its ushort bits, so -1 becomes 65535 and gives 3.
        /// </summary>
        public static int Get7BitEncodingLength(short value)
        {
            int result = 1;
            for (ushort num = (ushort)value; num >= 128; num >>= 7)
            {
                result++;
            }
            return result;
        }
        /// <summary>
        /// A negative int counts as its uint bits, so -1 needs 5 bytes; in the long overload below,
        /// -1 as ulong needs 10.
        /// </summary>
        public static int Get7BitEncodingLength(int value)
        {
            int result = 1;
            for (uint num = (uint)value; num >= 128; num >>= 7)
            {
                result++;
            }
            return result;
        }
        public static int Get7BitEncodingLength(long value)
        {
            int result = 1;
            for (ulong num = (ulong)value; num >= 128; num >>= 7)
            {
                result++;
            }
            return result;
        }
        /// <summary>
        /// Builds the same bytes as Write7BitEncodedInt into an array; 128 becomes 0x80 0x01. Zero
        /// is handled first so that it yields a single 0x00 byte rather than an empty array. A
        /// signed value is encoded through its unsigned bits.
        /// </summary>
        public static byte[] Get7BitEncodingBytes(short value)
        {
            if (value == 0) return new byte[1];
            List<byte> list = new List<byte>(3);
            ushort num = (ushort)value;
            for (; num >= 128; num >>= 7)
            {
                list.Add((byte)(num | 128));
            }
            if (num != 0)
            {
                list.Add((byte)(num & 127));
            }
            return list.ToArray();
        }
        public static byte[] Get7BitEncodingBytes(int value)
        {
            if (value == 0) return new byte[1];
            List<byte> list = new List<byte>(5);
            uint num = (uint)value;
            for (; num >= 128; num >>= 7)
            {
                list.Add((byte)(num | 128));
            }
            if (num != 0)
            {
                list.Add((byte)(num & 127));
            }
            return list.ToArray();
        }
        public static byte[] Get7BitEncodingBytes(long value)
        {
            if (value == 0) return new byte[1];
            List<byte> list = new List<byte>(9);
            ulong num = (ulong)value;
            for (; num >= 128; num >>= 7)
            {
                list.Add((byte)(num | 128));
            }
            if (num != 0)
            {
                list.Add((byte)(num & 127));
            }
            return list.ToArray();
        }
        /// <summary>
        /// The unsigned overloads skip the reinterpreting cast; otherwise they give the same bytes
        /// as the signed ones of the same width.
        /// </summary>
        public static byte[] Get7BitEncodingBytes(ushort value)
        {
            if (value == 0) return new byte[1];
            List<byte> list = new List<byte>(3);
            ushort num = value;
            for (; num >= 128; num >>= 7)
            {
                list.Add((byte)(num | 128));
            }
            if (num != 0)
            {
                list.Add((byte)(num & 127));
            }
            return list.ToArray();
        }
        public static byte[] Get7BitEncodingBytes(uint value)
        {
            if (value == 0) return new byte[1];
            List<byte> list = new List<byte>(5);
            uint num = value;
            for (; num >= 128; num >>= 7)
            {
                list.Add((byte)(num | 128));
            }
            if (num != 0)
            {
                list.Add((byte)(num & 127));
            }
            return list.ToArray();
        }
        public static byte[] Get7BitEncodingBytes(ulong value)
        {
            if (value == 0) return new byte[1];
            List<byte> list = new List<byte>(9);
            ulong num = value;
            for (; num >= 128; num >>= 7)
            {
                list.Add((byte)(num | 128));
            }
            if (num != 0)
            {
                list.Add((byte)(num & 127));
            }
            return list.ToArray();
        }
        #endregion

        #region Encode/Decode
        /// <summary>
        /// Create a decoder stream.
        /// </summary>
        /// <param name="input">Input stream</param>
        /// <returns>The decoded stream</returns>
        private static Stream CreateDecoderStream(Stream input)
        {
            // Each call builds a new transform and wraps input for reading, so decoded bytes are
            // pulled from input as the result is read. No state is shared between calls.
            var transform = new CryptoTransformOneCode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 } /* key placeholder */);
            return new CryptoStreamEx(input, transform, CryptoStreamMode.Read, true);
        }
        /// <summary>
        /// Create an encoder stream.
        /// </summary>
        /// <param name="input">Input stream</param>
        /// <returns>The encoded stream</returns>
        private static Stream CreateEncoderStream(Stream input)
        {
            // The write-mode twin of CreateDecoderStream: bytes written to the returned stream
            // reach input after passing through the transform.
            var transform = new CryptoTransformOneCode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 } /* key placeholder */);
            return new CryptoStreamEx(input, transform, CryptoStreamMode.Write, true);
        }

        /// <summary>
        /// Decode a file to a file.
        /// </summary>
        /// <param name="srcfilename">Source file path</param>
        /// <param name="destfilename">Destination file path</param>
        public static bool DecodeFile(string srcfilename, string destfilename)
        {
            // File.Create replaces any existing destination file. Both files stay open until
            // DecodeStream returns and are closed even if it throws.
            using (var input = SafeFileAccess.OpenRead(srcfilename))
            using (var output = File.Create(destfilename))
            {
                return DecodeStream(input, output);
            }
        }

        /// <summary>
        /// Decode a file.
        /// </summary>
        /// <param name="input">Source stream</param>
        /// <param name="output">Destination stream</param>
        [Obsolete("See DecodeStream")]
        public static bool DecodeFile(Stream input, Stream output)
        {
            return DecodeStream(input, output);
        }
        /// <summary>
        /// Decode a stream.
        /// </summary>
        /// <param name="input">Source stream</param>
        /// <param name="output">Destination stream</param>
        public static bool DecodeStream(Stream input, Stream output)
        {
            // One stream can't be both source and target, since decoding reads one while writing
            // the other.
            if (input == output)
                throw new ArgumentException("Output is same as Input.", "output");
            if (output == null)
                throw new ArgumentNullException("output");

            // The first 24 bytes are a header outside the encoded data. A seekable input jumps to
            // absolute offset 24, whatever its current position; otherwise 24 bytes are read and
            // dropped from where it stands.
            if (input.CanSeek == false)
            {
                var header = new byte[24];
                input.Read(header, 0, header.Length);
            }
            else
            {
                input.Seek(24, SeekOrigin.Begin);
            }
            // The decoder is disposed only after CopyTo has drained it into output.
            using (var ostream = CreateDecoderStream(input))
            {
                ostream.CopyTo(output);
            }
            // Rewinding lets callers read the result at once, so output must support seeking.
            // Every path that doesn't throw returns true.
            output.Position = 0;
            return true;
        }
        /// <summary>
        /// Decode some data.
        /// </summary>
        /// <param name="data">Source data</param>
        /// <returns>Decoded data</returns>
        public static byte[] DecodeData(byte[] data)
        {
            // Unlike DecodeStream this skips no header, so data must start with the encoded bytes.
            // The result has the same length as data and is filled by a single Read call.
            using (var output = CreateDecoderStream(new MemoryStream(data)))
            {
                var buffer = new byte[data.Length];
                output.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        /// <summary>
        /// Encode a stream.
        /// </summary>
        /// <param name="input">Source stream</param>
        /// <param name="output">Destination stream</param>
        public static void EncodeStream(Stream input, Stream output)
        {
            // No header is written here, while DecodeStream skips 24 bytes, so for a round trip
            // any header has to be in output before this call. The encoder is disposed as soon as
            // the copy ends.
            using (var encoder = CreateEncoderStream(output))
            {
                input.CopyTo(encoder);
            }
        }
        /// <summary>
        /// Create an encoded stream.
        /// </summary>
        /// <param name="input">Source stream</param>
        /// <returns>The encoded version of the stream.</returns>
        public static Stream EncodeStream(Stream input)
        {
            // Returns a write-mode wrapper over the given stream: data written to the result
            // reaches that stream encoded. The caller owns the wrapper and disposes it.
            return CreateEncoderStream(input);
        }
        #endregion

        #region Uncompress
        /// <summary>
        /// Uncompressed a file.
        /// </summary>
        /// <param name="srcfilename">From path</param>
        /// <param name="destfilename">To path</param>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Uncompress(string srcfilename, string destfilename)
        {
            // Null paths are rejected before any file is opened or the destination created.
            if (srcfilename == null)
                throw new ArgumentNullException("srcfilename");
            if (destfilename == null)
                throw new ArgumentNullException("destfilename");

            using (var input = SafeFileAccess.OpenRead(srcfilename))
            using (var output = File.Create(destfilename))
            {
                return Uncompress(input, output);
            }
        }
        /// <summary>
        /// Uncompressed some data.
        /// </summary>
        /// <param name="input">Input stream</param>
        /// <param name="output">Output stream</param>
        [Browsable(false)]
        public static bool Uncompress(Stream input, Stream output)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            if (output == null)
                throw new ArgumentNullException("output");

            // Layout read here: four bytes that are skipped, a four-byte size of the compressed
            // block, then the block itself, which is passed whole to Snappy.
            var buffer = new byte[4];

            // Get fake size
            if (input.Read(buffer, 0, 4) != 4)
                throw new InvalidDataException();
            // The value is read and dropped; only the four-byte advance of the stream matters.
            BitConverter.ToUInt32(buffer, 0);

            // Get real size
            if (input.Read(buffer, 0, 4) != 4)
                throw new InvalidDataException();
            var length = BitConverter.ToUInt32(buffer, 0);
            // The size must fit an int and, on a seekable stream, may not exceed the bytes left.
            // With 8 bytes already read from a 108-byte stream, a size of 100 passes and 101
            // throws InvalidDataException.
            if (length > int.MaxValue || (input.CanSeek && length > input.Length - input.Position))
                throw new InvalidDataException();

            // Decompress
            buffer = new byte[length];
            input.Read(buffer, 0, (int)length);
            byte[] bufferout;
            // On failure nothing reaches output and false is returned; on success the whole
            // decompressed buffer is written at output's current position.
            if (Sims4.UserData.Compression.Snappy.Decompress(buffer, 0, (int)length, out bufferout))
            {
                output.Write(bufferout, 0, bufferout.Length);
                return true;
            }
            return false;
        }
        #endregion

        #region Image Support
        #region Public Static Methods
        public static System.Drawing.Image LoadImageWithAlpha(string filename)
        {
            int version;
            return LoadImageWithAlpha(filename, out version);
        }
        /// <summary>
        /// Load Image with Alpha Support.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static System.Drawing.Image LoadImageWithAlpha(string filename, out int version)
        {
            using (var file = SafeFileAccess.OpenRead(filename))
            {
                // The bitmap of a plain JPEG goes on reading from its stream while it lives, so it
                // is given a copy in memory, which stays open.
                var stream = new MemoryStream();
                file.CopyTo(stream);
                stream.Position = 0;
                return LoadImageWithAlpha(stream, out version);
            }
        }
        /// <summary>
        /// Load Image with Alpha Support.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static System.Drawing.Image LoadImageWithAlpha(Stream input, long length = -1)
        {
            // Drops the version. A length of -1 means unknown, so the encoded form is then found
            // only by comparing with the stream's own length.
            int _;
            return LoadImageWithAlpha(input, out _, length);
        }
        /// <summary>
        /// Load Image with Alpha Support.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="version"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static System.Drawing.Image LoadImageWithAlpha(Stream input, out int version, long length = -1)
        {
            // Accepts a plain JPEG or an encoded tray image and returns a Bitmap, merged with an
            // alpha mask when an APP0 segment tagged ALFA follows the JFIF one. version stays 0
            // for a plain JPEG; otherwise it comes from the encoded header and may be changed to
            // -1 or -2 below. Reading starts at the input's current position, and every rewind
            // below seeks relative to it, so the stream must be seekable.
            var buffer = new byte[4];

            // Verify it is not too short!
            if (input.Read(buffer, 0, 4) != 4)
            {
                throw new Exception("StreamTooShort");
            }

            version = 0;
            // Should it be decoded?
            Stream stream;
            uint prefix = BitConverter.ToUInt32(buffer, 0);
            // Read as a little-endian word, the mask keeps bytes FF D8 FF and the high nibble of
            // the fourth byte: a JPEG start marker followed by any APP marker from E0 to EF.
            if ((prefix & 0xF0FFD8FF) == 0xE0FFD8FF)
            {
                stream = input;
            }
            else if ((length != -1 && (prefix == length - 24L)) || (input.CanSeek && (prefix == input.Length - 24)))
            {
                // Encoded images start with a four-byte payload size equal to the total length
                // minus the 24-byte header; a 1024-byte stream whose first word is 1000 takes this
                // branch. A length passed in is checked first, then the stream's own length. The
                // next 20 bytes finish the header.
                buffer = new byte[20];
                input.Read(buffer, 0, 20);
                // Byte 12 of the 20 is the version. When it is 1 and the eight bytes from there
                // read as the ulong 1, so the other seven are zero, version becomes -1.
                version = buffer[12];
                // Version 1 issue
                if (version == 1 && BitConverter.ToUInt64(buffer, 12) == 1)
                {
                    version = -1;
                }

                byte[] bufferout;
                using (var istream = CreateDecoderStream(input))
                {
                    // Only prefix bytes, the payload size from the header, are asked for. The
                    // decoded bytes become a MemoryStream that the later steps seek in.
                    bufferout = TrayImageUtility.ReadUpTo(istream, (int)prefix);
                }
                stream = new MemoryStream(bufferout);
                // Verify buffer size
                buffer = new byte[4];
                if (stream.Read(buffer, 0, 4) != 4)
                {
                    throw new Exception("StreamTooShort");
                }

                // The decoded payload must be a JPEG too. prefix now holds its first word, which
                // the marker checks below reuse.
                prefix = BitConverter.ToUInt32(buffer, 0);
                if ((prefix & 0xF0FFD8FF) != 0xE0FFD8FF)
                {
                    throw new Exception("ResourceNotAJPEG");
                }

                // Correct issue with V2 encoded files while still retaining old mask data.
                if (version == 2 && bufferout.Length > 8)
                {
                    // The condition groups as A || (B && C). -2 is set when the last eight bytes
                    // are all zero, or when the data ends in FF D9 (0xD9FF = 55807, read low byte
                    // first) and that pair does not also appear eight bytes earlier.
                    int length2 = bufferout.Length;
                    if (BitConverter.ToUInt64(bufferout, length2 - 8) == 0 ||
                        ((bufferout[length2 - 1] << 8 | bufferout[length2 - 2]) == 55807) &&
                        ((bufferout[length2 - 9] << 8 | bufferout[length2 - 10]) != 55807))
                    {
                        version = -2;
                    }
                }
            }
            else
            {
                throw new InvalidDataException("NotAnImage");
            }

            // Figure out the alpha mask size!
            int p = 4;
            // p counts the bytes read since the first byte of the image, so each exit can seek
            // back by p to that byte; it starts at 4 for the word already read. Markers E2 to EF
            // match neither branch and leave p at 4.
            if ((prefix & 0xF0FFD8FF) == 0xE0FFD8FF) // JFIF
            {
                // APP0: the next 18 bytes hold the two-byte segment length, whose low byte must be
                // 16, the JFIF tag and the rest of that 16-byte segment, and then the next marker
                // in bytes 16 and 17.
                if (((prefix & 0xFF000000) >> 24) == 0xE0)
                {
                    buffer = new byte[18];
                    // Verify buffer size
                    if (stream.Read(buffer, 0, 18) != 18)
                    {
                        throw new Exception("StreamTooShort");
                    }

                    if (buffer[1] != 16 || Encoding.ASCII.GetString(buffer, 2, 4) != "JFIF")
                    {
                        throw new InvalidDataException("NotAJPEG");
                    }

                    p += 18;

                    // A second APP0 right after the JFIF segment may carry the mask. Its first ten
                    // bytes are a length, a four-byte tag, two more bytes and a big-endian mask
                    // size in bytes 8 and 9.
                    if (buffer[16] == 0xFF && buffer[17] == 0xE0)
                    {
                        // Verify there is space
                        if (stream.Read(buffer, 0, 10) != 10)
                        {
                            throw new Exception("StreamTooShort");
                        }

                        p += 10;

                        if (Encoding.ASCII.GetString(buffer, 2, 4) == "ALFA")
                        {
                            // The mask is a separate image stored right after those ten bytes.
                            // With a 500-byte mask p is 32, so the seek of -(32 + 500) lands on
                            // the image's first byte and Bitmap reads the whole JPEG.
                            buffer = new byte[buffer[8] << 8 | buffer[9]];
                            stream.Read(buffer, 0, buffer.Length);

                            stream.Seek(-(p + buffer.Length), SeekOrigin.Current);
                            using (var sbitmap = new System.Drawing.Bitmap(stream))
                            using (var abitmap = new System.Drawing.Bitmap(new MemoryStream(buffer)))
                            {
                                // The result comes from MaskImage; both source bitmaps are
                                // disposed when the using block ends. Only the decoded
                                // MemoryStream is disposed here, while a caller's input stays
                                // open.
                                var bitmap = SeldaZa.Drawing.ImageTools.MaskImage(sbitmap, abitmap);
                                if (stream != input)
                                {
                                    stream.Dispose();
                                }
                                return bitmap;
                            }
                        }
                    }
                }
                else if (((prefix & 0xFF000000) >> 24) == 0xE1) // Exif
                {
                    // APP1 Exif: the six bytes are a big-endian segment length of at least 6 and
                    // the Exif tag. No mask is looked for on this path.
                    buffer = new byte[6];
                    // Verify buffer size
                    if (stream.Read(buffer, 0, 6) != 6)
                    {
                        throw new Exception("StreamTooShort");
                    }

                    if ((buffer[1] | buffer[0] << 8) < 6 || Encoding.ASCII.GetString(buffer, 2, 4) != "Exif")
                    {
                        throw new InvalidDataException("NotAJPEG");
                    }
                    p += 6;
                }
            }
            else
            {
                throw new InvalidDataException("NotAJPEG");
            }

            // Rewind to the start of the image
            stream.Seek(-p, SeekOrigin.Current);
            // The seek back by p is 22 after a JFIF segment with no ALFA, 10 after Exif and 4
            // after any other APP marker. The Bitmap then reads the image from its first byte.
            return new System.Drawing.Bitmap(stream);
        }
        #region Read Image Mask
        /// <summary>
        /// Read Mask data from a stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="maskData"></param>
        /// <returns></returns>
        public static bool ReadImageMask(Stream stream, out byte[] maskData)
        {
            // Walks JPEG markers from the current position, looking for an APP0 segment tagged
            // ALFA. buffer holds a marker in bytes 0 and 1 and a segment length in bytes 2 and 3.
            // The walk stops at the end of data, at a byte other than 0xFF where a marker should
            // be, or at SOS or EOI; it then gives an empty mask and false.
            var buffer = new byte[4];
            bool isreachend = false;
            bool needsstartbytes = true;

            do
            {
                // Grab some data
                if (stream.Read(buffer, 0, 2) != 2)
                {
                    isreachend = true;
                    break;
                }

                // Check magic bytes
                if (buffer[0] != 0xFF)
                {
                    break;
                }

                // Verify JPEG
                if (needsstartbytes)
                {
                    // The first marker must be SOI (FF D8), or the data is not taken as a JPEG and
                    // the walk ends.
                    if (buffer[1] != 0xD8)
                    {
                        break;
                    }
                    needsstartbytes = false;
                }
                else
                {
                    // See JFIF file format documentation.
                    // http://www.w3.org/Graphics/JPEG/jfif3.pdf
                    switch (buffer[1])
                    {
                        // These markers carry no length. continue goes straight to the loop test
                        // and the next two bytes; for EOI the break leaves only the switch, and
                        // isreachend ends the loop.
                        case 0xD0:
                        case 0xD1:
                        case 0xD2:
                        case 0xD3:
                        case 0xD4:
                        case 0xD5:
                        case 0xD6:
                        case 0xD7:
                        case 0xD8:
                        case 0xD9:
                            // End of file.
                            if (buffer[1] == 0xD9)
                            {
                                isreachend = true;
                                break;
                            }
                            continue;
                        case 0xDA:
                            // Start of scan, no more metadata.
                            isreachend = true;
                            break;
                        default:
                            // Read metadata
                            if (stream.Read(buffer, 2, 2) != 2)
                            {
                                isreachend = true;
                                break;
                            }

                            // The length field counts its own two bytes, so 2 is taken off: a
                            // length of 0x0010 leaves 14 body bytes. The seek at the end of this
                            // case needs a seekable stream.
                            int metadatalength = (buffer[2] << 8 | (buffer[3])) - 2;
                            // App0 metadata
                            if (buffer[1] == 0xE0)
                            {
                                // Eight bytes hold the tag and the mask size, but a body shorter
                                // than 8 reads only 5. Whatever is read is taken off the
                                // remainder, so the later seek lands on the next marker: with 14
                                // body bytes, 8 are read and 6 skipped.
                                int magic = (metadatalength < 8) ? 5 : 8;
                                var packet = new byte[magic];
                                if (stream.Read(packet, 0, magic) != magic)
                                {
                                    // Not a good stream!
                                    isreachend = true;
                                    break;
                                }

                                // Remaining Length
                                metadatalength -= magic;

                                if ((Encoding.ASCII.GetString(packet, 0, 5) != "JFIF\0") &&
                                    (Encoding.ASCII.GetString(packet, 0, 5) == "ALFA\0"))
                                {
                                    // The mask size is big-endian in bytes 6 and 7, and the mask
                                    // bytes follow at once.
                                    int maskLength = packet[6] << 8 | packet[7];
                                    var mask = new byte[maskLength];
                                    if (stream.Read(mask, 0, maskLength) != maskLength)
                                    {
                                        isreachend = true;
                                        break;
                                    }
                                    maskData = mask;
                                    return true;
                                }
                            }

                            // Done with all checks.
                            stream.Seek(metadatalength, SeekOrigin.Current);
                            break;
                    }
                }
            } while (!isreachend);

            maskData = new byte[0];
            return false;
        }
        #endregion

        /// <summary>
        /// Load an image w/ Alpha support.
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <param name="output">Output stream</param>
        /// <param name="inputLength">Length to grab</param>
        /// <returns>Boolean result</returns>
        public static bool LoadImageWithAlphaAsPngStream(Stream stream, Stream output, int inputLength = -1)
        {
            // A null output gives false before the input is touched. Otherwise the image is saved
            // as PNG, and output is rewound when it can seek so that it can be read back.
            // inputLength is used as the length that helps spot encoded images.
            if (output != null)
            {
                using (var image = LoadImageWithAlpha(stream, inputLength))
                {
                    image.Save(output, System.Drawing.Imaging.ImageFormat.Png);
                }
                if (output.CanSeek)
                {
                    output.Position = 0;
                }
                return true;
            }
            return false;
        }
        #endregion
        #endregion

        #region Time Conversions
        public static DateTime TimestampToDateTime(long value)
        {
            // value counts seconds, and 0x15180 is 86400, so 86400 maps to DateTime.MinValue and
            // 86401 to one second later. Each second is 10,000,000 ticks of 100 ns, and the result
            // is marked UTC. A value below 86400 gives negative ticks, which makes DateTime throw
            // ArgumentOutOfRangeException.
            return new DateTime((value - 0x15180L) * 10000000L, DateTimeKind.Utc);
        }

        public static DateTime TimestampToDateTime(ulong value)
        {
            // A ulong above long.MaxValue turns negative in the cast and so takes the same
            // out-of-range path.
            return new DateTime(((long)value - 0x15180L) * 10000000L, DateTimeKind.Utc);
        }
        #endregion

        #region SimsTrayItem ID
        
        public static ulong GetTrayItemID(string filename)
        {
            using (FileStream fs = SafeFileAccess.OpenRead(filename))
            {
                // Skips the first eight bytes and checks that the next byte is 0x08; if so, the
                // varint after it is the ID. A file shorter than nine bytes, or any other byte
                // there, gives 0. If the file ends right after that byte, the reader's -1 becomes
                // ulong.MaxValue through the cast.
                fs.Seek(8, SeekOrigin.Begin);
                if (fs.ReadByte() == 0x08)
                {
                    return (ulong)Read7BitEncodedInt64(fs);
                }
            }
            return 0;
        }
        #endregion
    }
}

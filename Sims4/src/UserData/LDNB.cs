/*
 * Reads and writes a fixed 40-byte block: the four ASCII bytes LDNB followed by nine 32-bit values
 * kept as read. Parse checks the tag, reads the nine values and advances the caller's offset.
 * Unparse writes the tag and the values back in the same order to a stream it leaves open.
 */
using System;
using System.Text;
using System.IO;

namespace Sims4.UserData
{
    public class LDNB
    {
        const string defaultFOURCC = "LDNB";

        UInt32 _unk1;
        UInt32 _unk2;
        UInt32 _unk3;
        UInt32 _unk4;
        UInt32 _unk5;
        UInt32 _unk6;
        UInt32 _unk7;
        UInt32 _unk8;
        UInt32 _unk9;

        public string FourCC { get { return defaultFOURCC; } }
        public UInt32 version { get { return _unk1; } }
        /// <summary>
        /// The public names unk6 to unk13 return the fields _unk2 to _unk9, and version returns
        /// _unk1.
        /// </summary>
        public UInt32 unk6 { get { return _unk2; } }
        public UInt32 unk7 { get { return _unk3; } }
        public UInt32 unk8 { get { return _unk4; } }
        public UInt32 unk9 { get { return _unk5; } }
        public UInt32 unk10 { get { return _unk6; } }
        public UInt32 unk11 { get { return _unk7; } }
        public UInt32 unk12 { get { return _unk8; } }
        public UInt32 unk13 { get { return _unk9; } }

        /// <summary>
        /// Throws InvalidDataException when the first four bytes are not LDNB. offset moves only
        /// after the tag matches, so after a throw the caller's offset still points at the tag.
        /// </summary>
        public void Parse(byte[] data, ref int offset)
        {
            byte[] bytes = new byte[4];
            Buffer.BlockCopy(data, offset, bytes, 0, 4);
            string tmpFourCC = Encoding.ASCII.GetString(bytes, 0, 4);
            if (tmpFourCC != defaultFOURCC)
                throw new System.IO.InvalidDataException(String.Format("Expected 'LDNB' (0x{0}) but got (0x{1})", BitConverter.ToUInt32(Encoding.ASCII.GetBytes(defaultFOURCC), 0), BitConverter.ToUInt32(bytes, 0)));

            offset += 4;

            _unk1 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk2 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk3 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk4 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk5 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk6 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk7 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk8 = BitConverter.ToUInt32(data, offset); offset += 4;
            _unk9 = BitConverter.ToUInt32(data, offset); offset += 4;
        }

        public void Unparse(Stream output)
        {
            // leaveOpen is true, so disposing this writer doesn't close the caller's stream.
            using (BinaryWriter writer = new BinaryWriter(output, Encoding.ASCII, true))
            {
                // Always emits the LDNB tag, the only tag Parse accepts, whatever was read.
                writer.Write(Encoding.ASCII.GetBytes(defaultFOURCC));
                writer.Write(_unk1);
                writer.Write(_unk2);
                writer.Write(_unk3);
                writer.Write(_unk4);
                writer.Write(_unk5);
                writer.Write(_unk6);
                writer.Write(_unk7);
                writer.Write(_unk8);
                writer.Write(_unk9);
            }
        }
    }
}

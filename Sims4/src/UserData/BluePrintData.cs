/*
 * Reads and writes a blueprint payload made of an optional eight-byte leading value, a four-byte
 * length, a protobuf LotObjectList of that length, and a trailing Architecture block kept as raw
 * bytes. Load splits a byte array into these three properties, and Save writes them back in the
 * same order.
 */
using DRASANEX.Sims4.Network.LotTemplatePB;
using ProtoBuffer;
using System.ComponentModel;
using System;
using System.IO;

namespace Sims4.UserData
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class BluePrintData : IBuildMetaData
  {
    public ulong Unknown { get; set; }
    public LotObjectList LotObjectList { get; set; }
    public byte[] Architecture { get; set; }

    public void Load(byte[] data)
    {
      int pos = 0;
      int length = BitConverter.ToInt32(data, pos);
      // On a match, Unknown takes the eight bytes from offset 0, marker included, and the length
      // is read at offset 8, so the message starts at 12. Otherwise the message starts at 4.
      if (length == -22955347)
      {
        Unknown = BitConverter.ToUInt64(data, pos);
        pos += 8;
        length = BitConverter.ToInt32(data, pos);
      }
      pos += 4;
      // When the first byte is not 8 or 18, LotObjectList keeps its previous value, but pos still
      // skips the length bytes.
      if (data[pos] == 8 || data[pos] == 18)
      {
        using (MemoryStream stream = new MemoryStream(data, pos, length))
        {
          LotObjectList = ProtoFactory.CreateMessage<LotObjectList>(stream);
        }
      }

      // For example, with no leading value, a length of 100 and a 150-byte array, the message is
      // bytes 4 to 103 and Architecture gets the remaining 46 bytes.
      pos += length;
      byte[] architecture = new byte[data.Length - pos];
      Buffer.BlockCopy(data, pos, architecture, 0, architecture.Length);
      Architecture = architecture;
    }

    public void Save(Stream output)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        int length = 0;
        // Only the low 32 bits of Unknown decide whether the eight leading bytes are written.
        if ((Unknown & uint.MaxValue) == 0xfea1baad)
        {
          stream.Write(BitConverter.GetBytes(Unknown), 0, 8);
          length += 8;
        }
        if (LotObjectList != null)
        {
          Stream temp = ProtoFactory.CreateStream(LotObjectList);
          temp.Position = 0;
          stream.Write(BitConverter.GetBytes((int)temp.Length), 0, 4);
          temp.CopyTo(stream);
        }
        else
        {
          // Load always reads a length, so an absent list is written as an empty one.
          stream.Write(BitConverter.GetBytes(0), 0, 4);
        }
        stream.Write(Architecture, 0, Architecture.Length);
        stream.Position = 0;
        stream.CopyTo(output);
      }
    }
  }
}

/*
 * RoomData is a property bag with a raw Architecture byte array, and RoomArchitecture decodes and
 * re-encodes a sectioned byte layout. Parse moves one offset through the array. It reads a counted
 * list of section1 entries whose version decides which optional fields are present, then a 32-bit
 * value. Next come exactly three section4 lists of 9-byte records, each followed by a 16-byte key
 * and a keyed list. Only if bytes remain does it read an object ID list and an embedded image
 * list. Unparse writes the fields back in that order, repeating the version tests.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Sims4.UserData
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show RoomData's properties as an expandable
    /// node.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RoomData : IBuildMetaData
    {
        public uint Version { get; set; }
        public uint unk2 { get; set; }

        public DRASANEX.Sims4.Network.LotTemplatePB.LotObjectList LotObjectList { get; set; }
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKeyList BuildBuyUnlockList { get; set; }

        /// <summary>
        /// Kept as raw bytes; nothing here parses them.
        /// </summary>
        public byte[] Architecture { get; set; }
    }

    public class RoomArchitecture
    {
        /// <summary>
        /// Number of section1 entries read by Parse; Unparse loops up to this value.
        /// </summary>
        public int count;
        public struct2[] section1;
        public UInt32 unknown2;
        public struct6List[] section4;
        /// <summary>
        /// Parse sets these two only when bytes remain after section4. Unparse writes both only
        /// when objectIDList is non-null.
        /// </summary>
        public BPObjectCatalogIDList objectIDList;
        public BPEmbeddedImageList embeddedImageList;

        /// <summary>
        /// Throws unless count elements of elementSize bytes fit between offset and the end of
        /// data. The math runs in long, so large uint counts can't wrap.
        /// </summary>
        private static void CheckCount(long count, int elementSize, byte[] data, int offset)
        {
            if (count < 0 || count * elementSize > data.Length - (long)offset)
                throw new InvalidDataException(String.Format("Count {0} at offset {1} exceeds the remaining data", count, offset));
        }

        /// <summary>
        /// Fills the fields from data starting at offset 0. Fixed-size reads past the end throw
        /// from BitConverter or Buffer.BlockCopy.
        /// </summary>
        public void Parse(byte[] data)
        {
            int offset = 0;

            count = BitConverter.ToInt32(data, offset); offset += 4;
            // With an element size of 1, this only rejects negative counts and counts larger than
            // the bytes left. Each entry's own fields are bounded by the reads themselves.
            CheckCount(count, 1, data, offset);
            section1 = new struct2[count];

            for (int j = 0; j < count; ++j)
            {
                struct2 s2 = new struct2();
                // The entry's own version, separate from header.version, decides the optional
                // fields below.
                s2.version = BitConverter.ToUInt16(data, offset); offset += 2;

                struct2_header s2h = new struct2_header();
                s2h.version = BitConverter.ToUInt16(data, offset); offset += 2;
                s2h.unknown1 = BitConverter.ToUInt16(data, offset); offset += 2;
                s2h.unknown2 = BitConverter.ToUInt16(data, offset); offset += 2;
                s2h.unknown3 = BitConverter.ToSingle(data, offset); offset += 4;

                // Versions above 29 carry one extra header byte; for 29 and below, unknown4 stays
                // 0.
                if (s2.version > 29)
                    s2h.unknown4 = data[offset++];

                s2h.unknown5 = BitConverter.ToUInt16(data, offset); offset += 2;
                // This 16-bit count sizes both unknown7 and the struct4 array that follows.
                s2h.count = BitConverter.ToUInt16(data, offset); offset += 2;
                s2h.unknown7 = new UInt16[s2h.count];

                for (int i = 0; i < s2h.count; ++i)
                {
                    s2h.unknown7[i] = BitConverter.ToUInt16(data, offset); offset += 2;
                }

                s2.header = s2h;


                // Each struct4 takes 41 bytes (1 + 4 + 4 + 8 + four 4-byte values + 4 + 4), or 45
                // when unknown8 is present.
                struct4[] s44 = new struct4[s2h.count];

                for (int i = 0; i < s2h.count; ++i)
                {
                    s44[i] = new struct4();
                    s44[i].unknown0 = data[offset++];
                    s44[i].unknown1 = BitConverter.ToUInt32(data, offset); offset += 4;
                    s44[i].unknown2 = BitConverter.ToUInt32(data, offset); offset += 4;
                    s44[i].unknown3 = BitConverter.ToUInt64(data, offset); offset += 8;
                    s44[i].unknown4 = BitConverter.ToUInt32(data, offset); offset += 4;
                    s44[i].unknown5 = BitConverter.ToUInt32(data, offset); offset += 4;
                    s44[i].unknown6 = BitConverter.ToUInt32(data, offset); offset += 4;
                    s44[i].unknown7 = BitConverter.ToUInt32(data, offset); offset += 4;

                    // Only versions 30 and 31 carry unknown8. For example, version 31 gives
                    // 45-byte entries and version 32 gives 41.
                    if (s2.version > 29 && s2.version < 32)
                    {
                        s44[i].unknown8 = BitConverter.ToUInt32(data, offset); offset += 4;
                    }

                    s44[i].unknown9 = BitConverter.ToUInt32(data, offset); offset += 4;
                    s44[i].unknown10 = BitConverter.ToUInt32(data, offset); offset += 4;
                }

                s2.unknown2 = s44;

                // Four 32-bit values follow the struct4 array and come before the keyed list.
                s2.unknown3 = BitConverter.ToUInt32(data, offset); offset += 4;
                s2.unknown4 = BitConverter.ToUInt32(data, offset); offset += 4;
                s2.unknown5 = BitConverter.ToUInt32(data, offset); offset += 4;
                s2.unknown6 = BitConverter.ToUInt32(data, offset); offset += 4;

                ResourceKeyExList resourceKeyEx1 = new ResourceKeyExList();
                resourceKeyEx1.count = BitConverter.ToUInt32(data, offset); offset += 4;
                // Each ResourceKeyEx is 24 bytes: instance at +0, type at +8, group at +0xC, index
                // at +0x10, unknown4 at +0x14.
                CheckCount(resourceKeyEx1.count, 24, data, offset);
                resourceKeyEx1.values = new ResourceKeyEx[resourceKeyEx1.count];

                for (int i = 0; i < resourceKeyEx1.count; ++i)
                {
                    resourceKeyEx1.values[i] = new ResourceKeyEx()
                    {
                        instance = BitConverter.ToUInt64(data, offset),
                        type = BitConverter.ToUInt32(data, offset + 0x8),
                        group = BitConverter.ToUInt32(data, offset + 0xC),
                        index = BitConverter.ToUInt32(data, offset + 0x10),
                        unknown4 = BitConverter.ToUInt32(data, offset + 0x14),
                    };
                    offset += 24;
                }

                s2.resourceKeys = resourceKeyEx1;

                section1[j] = s2;
            }

            // Read once after every section1 entry and before the three lists.
            unknown2 = BitConverter.ToUInt32(data, offset); offset += 4;
            // There are always three lists; their number is not stored in the data.
            section4 = new struct6List[3];

            for (int k = 0; k < 3; ++k)
            {
                struct6List s4 = new struct6List();
                s4.count = BitConverter.ToUInt32(data, offset); offset += 4;
                // Each record is 9 raw bytes, copied without interpretation.
                CheckCount(s4.count, 0x9, data, offset);
                s4.values = new struct6[s4.count];

                for (int j = 0; j < s4.count; ++j)
                {
                    s4.values[j] = new struct6();
                    s4.values[j].data = new byte[0x9];

                    Buffer.BlockCopy(data, offset, s4.values[j].data, 0, 0x9);
                    offset += 0x9;
                }

                // A 16-byte key read with instance at +0, type at +8 and group at +0xC, unlike the
                // type-group-instance order BPArchitecture reads.
                s4.resourceKey = new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey()
                {
                    Type = BitConverter.ToUInt32(data, offset + 0x8),
                    Group = BitConverter.ToUInt32(data, offset + 0xC),
                    Instance = BitConverter.ToUInt64(data, offset)
                };
                // offset moves past the key only after all three fields are read from fixed
                // offsets.
                offset += 0x10;

                ResourceKeyExList resourceKeyEx2 = new ResourceKeyExList();
                resourceKeyEx2.count = BitConverter.ToUInt32(data, offset); offset += 4;
                CheckCount(resourceKeyEx2.count, 24, data, offset);
                resourceKeyEx2.values = new ResourceKeyEx[resourceKeyEx2.count];

                for (int j = 0; j < resourceKeyEx2.count; ++j)
                {
                    resourceKeyEx2.values[j] = new ResourceKeyEx()
                    {
                        instance = BitConverter.ToUInt64(data, offset),
                        type = BitConverter.ToUInt32(data, offset + 0x8),
                        group = BitConverter.ToUInt32(data, offset + 0xC),
                        index = BitConverter.ToUInt32(data, offset + 0x10),
                        unknown4 = BitConverter.ToUInt32(data, offset + 0x14),
                    };
                    offset += 24;
                }

                s4.resourceKeys = resourceKeyEx2;

                section4[k] = s4;
            }

            // The trailing lists exist only if bytes remain. When they do, the image list always
            // follows the ID list, with no version test like the one BPArchitecture applies.
            if (offset < data.Length)
            {
                objectIDList = new BPObjectCatalogIDList();
                objectIDList._version = BitConverter.ToUInt32(data, offset);
                offset += 4;
                objectIDList._count = BitConverter.ToUInt32(data, offset);
                offset += 4;
                // 16 bytes per entry: the id, then the fallback id.
                CheckCount(objectIDList._count, 16, data, offset);
                objectIDList._ids = new BPObjectCatalogID[objectIDList._count];
                for (int j = 0; j < objectIDList._count; j++)
                {
                    objectIDList._ids[j]._id = BitConverter.ToUInt64(data, offset);
                    offset += 8;
                    objectIDList._ids[j]._fallback_id = BitConverter.ToUInt64(data, offset);
                    offset += 8;
                }

                embeddedImageList = new BPEmbeddedImageList();
                embeddedImageList._count = BitConverter.ToUInt32(data, offset);
                offset += 4;
                // 12 covers each image's id and length; its bytes are checked on their own below.
                CheckCount(embeddedImageList._count, 12, data, offset);
                embeddedImageList._images = new BPEmbeddedImage[embeddedImageList._count];
                for (int j = 0; j < embeddedImageList._count; j++)
                {
                    embeddedImageList._images[j]._id = BitConverter.ToUInt64(data, offset);
                    offset += 8;
                    uint ilength = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                    // Keeps Array.Copy and the offset step inside data.
                    CheckCount(ilength, 1, data, offset);
                    embeddedImageList._images[j]._data_size = ilength;
                    embeddedImageList._images[j]._image_data = new byte[ilength];

                    System.Array.Copy(data, offset, embeddedImageList._images[j]._image_data, 0, ilength);
                    offset += (int)ilength;
                }
            }
        }

        /// <summary>
        /// Writes the fields in Parse's order. section1, section4 and all nested arrays must be
        /// non-null, and every stored count must not exceed its array.
        /// </summary>
        public byte[] Unparse()
        {
            byte[] outbuf;

            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // The length written is section1.Length while the loop runs to count, so the
                    // two must be equal for the output to parse back.
                    writer.Write(section1.Length);

                    for (int j = 0; j < count; ++j)
                    {
                        writer.Write(section1[j].version);

                        writer.Write(section1[j].header.version);
                        writer.Write(section1[j].header.unknown1);
                        writer.Write(section1[j].header.unknown2);
                        writer.Write(section1[j].header.unknown3);
                        // Same test as Parse, so the extra header byte appears only for versions
                        // above 29.
                        if (section1[j].version > 29)
                            writer.Write(section1[j].header.unknown4);
                        writer.Write(section1[j].header.unknown5);
                        // headerCount bounds both loops below, so unknown7 and unknown2 must each
                        // hold at least that many entries.
                        UInt16 headerCount = section1[j].header.count;
                        writer.Write(headerCount);
                        for (int i = 0; i < (section1[j].header.count); ++i)
                        {
                            writer.Write(section1[j].header.unknown7[i]);
                        }

                        for (int i = 0; i < headerCount; ++i)
                        {
                            writer.Write(section1[j].unknown2[i].unknown0);
                            writer.Write(section1[j].unknown2[i].unknown1);
                            writer.Write(section1[j].unknown2[i].unknown2);
                            writer.Write(section1[j].unknown2[i].unknown3);
                            writer.Write(section1[j].unknown2[i].unknown4);
                            writer.Write(section1[j].unknown2[i].unknown5);
                            writer.Write(section1[j].unknown2[i].unknown6);
                            writer.Write(section1[j].unknown2[i].unknown7);
                            // Matches Parse: unknown8 is written only for versions 30 and 31.
                            if (section1[j].version > 29 && section1[j].version < 32)
                                writer.Write(section1[j].unknown2[i].unknown8);
                            writer.Write(section1[j].unknown2[i].unknown9);
                            writer.Write(section1[j].unknown2[i].unknown10);
                        }

                        writer.Write(section1[j].unknown3);
                        writer.Write(section1[j].unknown4);
                        writer.Write(section1[j].unknown5);
                        writer.Write(section1[j].unknown6);

                        // The stored count, not values.Length, is written and looped over.
                        UInt32 resourceKeyExCount = section1[j].resourceKeys.count;
                        writer.Write(resourceKeyExCount);
                        for (int i = 0; i < resourceKeyExCount; ++i)
                        {
                            writer.Write(section1[j].resourceKeys.values[i].instance);
                            writer.Write(section1[j].resourceKeys.values[i].type);
                            writer.Write(section1[j].resourceKeys.values[i].group);
                            writer.Write(section1[j].resourceKeys.values[i].index);
                            writer.Write(section1[j].resourceKeys.values[i].unknown4);
                        }
                    }

                    writer.Write(unknown2);

                    // Exactly three lists are written, matching Parse, so section4 needs at least
                    // three entries.
                    for (int k = 0; k < 3; ++k)
                    {
                        writer.Write(section4[k].count); // s4.count
                        for (int j = 0; j < section4[k].count; ++j) // s4.count
                        {
                            writer.Write(section4[k].values[j].data); // s4.values[i].data
                        }

                        // Instance, type, group: the order Parse read them from +0, +8 and +0xC.
                        writer.Write(section4[k].resourceKey.Instance); // s4.resourceKey.Instance
                        writer.Write(section4[k].resourceKey.Type); // s4.resourceKey.Type
                        writer.Write(section4[k].resourceKey.Group); // s4.resourceKey.Group

                        writer.Write(section4[k].resourceKeys.count); // s4.resourceKeys.count
                        for (int i = 0; i < section4[k].resourceKeys.count; ++i)
                        {
                            writer.Write(section4[k].resourceKeys.values[i].instance);
                            writer.Write(section4[k].resourceKeys.values[i].type);
                            writer.Write(section4[k].resourceKeys.values[i].group);
                            writer.Write(section4[k].resourceKeys.values[i].index);
                            writer.Write(section4[k].resourceKeys.values[i].unknown4);
                        }
                    }

                    // The image list is written under the same test, so embeddedImageList must be
                    // non-null whenever objectIDList is.
                    if (objectIDList != null)
                    {
                        writer.Write(objectIDList._version);
                        writer.Write(objectIDList._count);
                        for (int j = 0; j < objectIDList._count; j++)
                        {
                            writer.Write(objectIDList._ids[j]._id);
                            writer.Write(objectIDList._ids[j]._fallback_id);
                        }

                        writer.Write(embeddedImageList._count);
                        for (int j = 0; j < embeddedImageList._count; j++)
                        {
                            writer.Write(embeddedImageList._images[j]._id);
                            writer.Write(embeddedImageList._images[j]._data_size);
                            writer.Write(embeddedImageList._images[j]._image_data);
                        }
                    }

                    int outlen = (int)stream.Length;

                    outbuf = new byte[outlen];

                    // Rewinds so Read copies every written byte into outbuf.
                    stream.Position = 0;

                    stream.Read(outbuf, 0, outlen);
                }
            }

            return outbuf;
        }

        /// <summary>
        /// One section1 entry; version decides whether header.unknown4 and each struct4.unknown8
        /// are present in the bytes.
        /// </summary>
        public class struct2
        {
            public UInt16 version;
            public struct2_header header;
            public struct4[] unknown2;
            public UInt32 unknown3;
            public UInt32 unknown4;
            public UInt32 unknown5;
            public UInt32 unknown6;
            public ResourceKeyExList resourceKeys;
        }


        /// <summary>
        /// count sizes both unknown7 here and the parent entry's unknown2 array.
        /// </summary>
        public class struct2_header
        {
            public UInt16 version;
            public UInt16 unknown1;
            public UInt16 unknown2;
            public float unknown3;
            public byte unknown4;
            public UInt16 unknown5;
            public UInt16 count;
            public UInt16[] unknown7;
        }

        /// <summary>
        /// 41 bytes in the data, or 45 when the parent version is 30 or 31 and unknown8 is present.
        /// </summary>
        public class struct4
        {
            public byte unknown0;
            public UInt32 unknown1;
            public UInt32 unknown2;
            public UInt64 unknown3;
            public UInt32 unknown4;
            public UInt32 unknown5;
            public UInt32 unknown6;
            public UInt32 unknown7;
            public UInt32 unknown8;
            public UInt32 unknown9;
            public UInt32 unknown10;
        }

        [System.Diagnostics.DebuggerDisplay("Count = {count}")]
        public class ResourceKeyExList
        {
            /// <summary>
            /// Kept apart from values.Length; Parse and Unparse both loop to this value.
            /// </summary>
            public uint count;
            public ResourceKeyEx[] values;
        }

        public class ResourceKeyEx
        {
            public UInt64 instance;
            public UInt32 type;
            public UInt32 group;
            public UInt32 index;
            public UInt32 unknown4;

            public override string ToString()
            {
                // Zero-padded hex in type!group!instance order. For example, type 1, group 0,
                // instance 2 gives 0x00000001!0x00000000!0x0000000000000002.
                return String.Format("0x{0:x8}!0x{1:x8}!0x{2:x16}", type, group, instance);
            }
        }

        [System.Diagnostics.DebuggerDisplay("Count = {count}")]
        public class struct6List
        {
            /// <summary>
            /// Number of 9-byte records; Parse checks it against the bytes left before allocating.
            /// </summary>
            public UInt32 count;
            public struct6[] values;
            /// <summary>
            /// The single 16-byte key that follows the records.
            /// </summary>
            public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey resourceKey;
            public ResourceKeyExList resourceKeys;
        }

        /// <summary>
        /// One 9-byte record kept raw.
        /// </summary>
        public class struct6
        {
            public byte[] data;

            public override string ToString()
            {
                // Shows the bytes as hyphen-separated hex pairs, such as 01-02-0A.
                return BitConverter.ToString(data);
            }
        }

    }
}

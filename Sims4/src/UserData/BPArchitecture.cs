/*
 * Decodes a byte blob into typed sections and encodes it back. It starts with an optional object
 * ID list and an optional embedded image list, both gated by the caller's 64-bit check value. Then
 * come an LDNB block, a counted list of 16-byte resource keys, a 32-bit value, a byte-counted list
 * of 0x5c-byte records and any trailing bytes. Parse moves one offset through the array and fills
 * the private fields. Unparse writes the same fields in the same order through a BinaryWriter over
 * a MemoryStream. Passing the same check value to both keeps the optional sections in step.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Sims4.UserData
{
    public class BPArchitecture
    {
        /// <summary>
        /// Set only when the low 32 bits of check match in Parse; otherwise Parse leaves it as it
        /// was. Unparse reads it only under the same test.
        /// </summary>
        private BPObjectCatalogIDList _objectIDList;
        /// <summary>
        /// Set only when the object ID list is read and the high 32 bits of check are above 1.
        /// </summary>
        private BPEmbeddedImageList _embeddedImageList;
        private LDNB _unk4_LDNB;
        private DRASANEX.Sims4.Network.ResourceKeys.ResourceKeyList _resourceKeys2;
        private UInt32 _unk15 = 0;
        /// <summary>
        /// One-byte count, so there are at most 255 records. Unparse writes it and then that many
        /// entries of _unk17, so it must not exceed _unk17.Count.
        /// </summary>
        private byte _unk17count;
        /// <summary>
        /// Each record Parse stores is 0x5c bytes. Unparse writes each array whole, so a record of
        /// another length shifts everything after it.
        /// </summary>
        private List<byte[]> _unk17;
        private byte[] _reserved;

        public BPObjectCatalogIDList ObjectIDList
        {
            get { return _objectIDList; }
            set { _objectIDList = value; }
        }

        public BPEmbeddedImageList EmbeddedImageList
        {
            get { return _embeddedImageList; }
            set { _embeddedImageList = value; }
        }

        public LDNB unk4_LDNB
        {
            get { return _unk4_LDNB; }
            set { _unk4_LDNB = value; }
        }

        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKeyList ResourceKeys2
        {
            get { return _resourceKeys2; }
            set { _resourceKeys2 = value; }
        }

        public UInt32 unk15
        {
            get { return _unk15; }
            set { _unk15 = value; }
        }

        public byte unk17count
        {
            get { return _unk17count; }
            set { _unk17count = value; }
        }

        public List<byte[]> unk17
        {
            get { return _unk17; }
            set { _unk17 = value; }
        }

        public byte[] reserved
        {
            get { return _reserved; }
            set { _reserved = value; }
        }

        

        /// <summary>
        /// Throws unless count elements of elementSize bytes fit between offset and the end of
        /// data. The math runs in long, so a uint count such as 0xFFFFFFFF times 16 can't wrap to a
        /// small value. Example: with 100 bytes and offset 8, a count of 6 at 16 bytes needs 96,
        /// but only 92 remain, so it throws.
        /// </summary>
        private static void CheckCount(long count, int elementSize, byte[] data, int offset)
        {
            if (count < 0 || count * elementSize > data.Length - (long)offset)
                throw new InvalidDataException(String.Format("Count {0} at offset {1} exceeds the remaining data", count, offset));
        }

        /// <summary>
        /// Fills this instance from data starting at offset 0. check picks the optional leading
        /// sections and should be the value later given to Unparse.
        /// </summary>
        public void Parse(UInt64 check, byte[] data)
        {
            int offset = 0;

            // Only the low half of check is compared. For example, 0x00000002FE9E6C2D matches here
            // and, with a high half of 2, also enables the image list below.
            if ((check & 0xFFFFFFFF) == 0xFE9E6C2D)
            {
                _objectIDList = new BPObjectCatalogIDList();
                _objectIDList._version = BitConverter.ToUInt32(data, offset);
                offset += 4;
                _objectIDList._count = BitConverter.ToUInt32(data, offset);
                offset += 4;
                // Each ID entry is 16 bytes, with the id at +0 and the fallback id at +8.
                CheckCount(_objectIDList._count, 0x10, data, offset);
                _objectIDList._ids = new BPObjectCatalogID[_objectIDList._count];

                for (int i = 0; i < _objectIDList._count; i++)
                {
                    _objectIDList._ids[i]._id = BitConverter.ToUInt64(data, offset);
                    _objectIDList._ids[i]._fallback_id = BitConverter.ToUInt64(data, offset + 0x8);
                    offset += 0x10;
                }

                // A high half of 0 or 1 skips the image list, and the next bytes are taken as the
                // LDNB block.
                if (((check >> 32) & 0xFFFFFFFF) > 1)
                {
                    _embeddedImageList = new BPEmbeddedImageList();
                    _embeddedImageList._count = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                    // 12 is the fixed part of each image entry: an 8-byte id and a 4-byte length.
                    // Each image's bytes are checked on their own below.
                    CheckCount(_embeddedImageList._count, 12, data, offset);
                    _embeddedImageList._images = new BPEmbeddedImage[_embeddedImageList._count];

                    for (int i = 0; i < _embeddedImageList._count; i++)
                    {
                        _embeddedImageList._images[i]._id = BitConverter.ToUInt64(data, offset);
                        offset += 8;
                        uint ilength = BitConverter.ToUInt32(data, offset);
                        offset += 4;
                        // Keeps Array.Copy and the offset step inside data before the image bytes
                        // are taken.
                        CheckCount(ilength, 1, data, offset);
                        _embeddedImageList._images[i]._data_size = ilength;
                        _embeddedImageList._images[i]._image_data = new byte[ilength];

                        System.Array.Copy(data, offset, _embeddedImageList._images[i]._image_data, 0, ilength);
                        offset += (int)ilength;
                    }
                }
            }

            _unk4_LDNB = new LDNB();
            // The LDNB block moves offset past itself through the ref parameter.
            _unk4_LDNB.Parse(data, ref offset);


            // Read as signed, so a count with the top bit set comes out negative and CheckCount
            // throws.
            int count = BitConverter.ToInt32(data, offset);
            offset += 4;
            CheckCount(count, 0x10, data, offset);

            _resourceKeys2 = new DRASANEX.Sims4.Network.ResourceKeys.ResourceKeyList();
            _resourceKeys2.ResourceKeys = new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey[count];

            for (int i = 0; i < count; i++)
            {
                // Each key is 16 bytes: type at +0, group at +4, instance at +8.
                _resourceKeys2.ResourceKeys[i] = new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey(
                                                        BitConverter.ToUInt32(data, offset),
                                                        BitConverter.ToUInt32(data, offset + 4),
                                                        BitConverter.ToUInt64(data, offset + 8)
                                                        );
                offset += 0x10;
            }



            _unk15 = BitConverter.ToUInt32(data, offset);
            offset += 4;

            _unk17count = data[offset++];
            _unk17 = new List<byte[]>(_unk17count);

            for (int i = 0; i < _unk17count; i++)
            {
                byte[] record = new byte[0x5c];

                Buffer.BlockCopy(data, offset, record, 0, 0x5c);

                offset += 0x5c;

                _unk17.Add(record);
            }

            // Trailing bytes are kept raw so that Unparse can append them unchanged; when nothing
            // is left, none are kept from an earlier blob.
            if (offset < data.Length)
            {
                _reserved = new byte[data.Length - offset];

                Buffer.BlockCopy(data, offset, _reserved, 0, _reserved.Length);
            }
            else
            {
                _reserved = null;
            }
        }

        /// <summary>
        /// Writes the fields back in the order Parse reads them. check must be the value used for
        /// Parse, or the optional sections will be dropped or added.
        /// </summary>
        public byte[] Unparse(UInt64 check)
        {
            byte[] outbuf;

            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Same test as Parse. When it passes, _objectIDList must be non-null, and so
                    // must _embeddedImageList when the high half is above 1.
                    if ((check & 0xFFFFFFFF) == 0xFE9E6C2D)
                    {
                        writer.Write(_objectIDList._version);
                        // The stored _count is written and also bounds the loop, so it must not
                        // exceed _ids.Length.
                        writer.Write(_objectIDList._count);

                        for (int i = 0; i < _objectIDList._count; i++)
                        {
                            writer.Write(_objectIDList._ids[i]._id);
                            writer.Write(_objectIDList._ids[i]._fallback_id);
                        }

                        if (((check >> 32) & 0xFFFFFFFF) > 1)
                        {
                            writer.Write(_embeddedImageList._count);

                            for (int i = 0; i < _embeddedImageList._count; i++)
                            {
                                writer.Write(_embeddedImageList._images[i]._id);
                                // _data_size must equal _image_data.Length, since Parse uses it to
                                // find where the next entry starts.
                                writer.Write(_embeddedImageList._images[i]._data_size);
                                writer.Write(_embeddedImageList._images[i]._image_data);
                            }
                        }
                    }

                    // With no LDNB block, a default one with all nine values zero is written, so
                    // the section is never left out.
                    if (_unk4_LDNB == null)
                        _unk4_LDNB = new LDNB();

                    // LDNB.Unparse opens its own writer with leaveOpen set, so this stream stays
                    // usable for the writes that follow.
                    _unk4_LDNB.Unparse(stream);


                    // ResourceKeys must be non-null. The array length, not a stored count, is what
                    // gets written.
                    int count = _resourceKeys2.ResourceKeys.Length;

                    writer.Write(count);

                    for (int i = 0; i < count; i++)
                    {
                        writer.Write(_resourceKeys2.ResourceKeys[i].Type);
                        writer.Write(_resourceKeys2.ResourceKeys[i].Group);
                        writer.Write(_resourceKeys2.ResourceKeys[i].Instance);
                    }

                    writer.Write(_unk15);

                    // Written as a single byte, matching the one-byte read in Parse.
                    writer.Write(_unk17count);

                    for (int i = 0; i < _unk17count; i++)
                    {
                        writer.Write(_unk17[i]);
                    }

                    // Trailing bytes go last; a null or empty array adds nothing.
                    if (_reserved != null && _reserved.Length != 0)
                    {
                        writer.Write(_reserved);
                    }

                    int outlen = (int)stream.Length;

                    outbuf = new byte[outlen];

                    // Rewinds the stream so Read copies every written byte into outbuf.
                    stream.Position = 0;

                    stream.Read(outbuf, 0, outlen);
                }
            }

            return outbuf;
        }

    }
}

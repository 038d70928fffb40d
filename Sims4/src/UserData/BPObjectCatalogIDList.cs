/*
 * Plain data holders for the object ID list and embedded image list that BPArchitecture and
 * RoomArchitecture read and write. The parsers set the internal fields directly and the writers
 * read them back, so each stored count must agree with its array.
 */
using System;

namespace Sims4.UserData
{
    [System.Diagnostics.DebuggerDisplay("Version = {_version}, Count = {_count}")]
    public class BPObjectCatalogIDList
    {
        internal uint _version;
        /// <summary>
        /// Written on its own and used as the writers' loop bound, so it must not exceed
        /// _ids.Length.
        /// </summary>
        internal uint _count;
        internal BPObjectCatalogID[] _ids;

        public uint Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public uint Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public BPObjectCatalogID[] Indices
        {
            get { return _ids; }
            set { _ids = value; }
        }
    }


    [System.Diagnostics.DebuggerDisplay("Id = {_id}, Fallback = {_fallback_id}")]
    public struct BPObjectCatalogID
    {
        internal UInt64 _id;
        internal UInt64 _fallback_id;

        public UInt64 Id { get { return _id; } set { _id = value; } }

        public UInt64 FallbackId { get { return _fallback_id; } set { _fallback_id = value; } }

    }

    [System.Diagnostics.DebuggerDisplay("Count = {_count}")]
    public class BPEmbeddedImageList
    {
        /// <summary>
        /// Leaves the count at zero and the image array null.
        /// </summary>
        public BPEmbeddedImageList()
        {

        }

        /// <summary>
        /// Stores both as given, without comparing count to images.Length.
        /// </summary>
        public BPEmbeddedImageList(uint count, params BPEmbeddedImage[] images)
        {
            _count = count;
            _images = images;
        }

        internal uint _count;
        internal BPEmbeddedImage[] _images;

        public uint Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public BPEmbeddedImage[] Images
        {
            get { return _images; }
            set { _images = value; }
        }
    }

    public struct BPEmbeddedImage
    {
        internal UInt64 _id;
        /// <summary>
        /// Written just before _image_data; Parse reads it as the length of the bytes that follow.
        /// </summary>
        internal uint _data_size;
        internal byte[] _image_data;

        public UInt64 Id { get { return _id; } set { _id = value; } }
        public uint DataSize { get { return _data_size; } set { _data_size = value; } }
        public byte[] ImageData { get { return _image_data; } set { _image_data = value; } }
    }

}

/*
 * Holds a message of type T that ProtoFactory builds from bytes or a stream at construction, and
 * gives the field descriptions for T; its field lists are plain properties that stay null until
 * set.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.IO;

namespace ProtoBuffer.Serialization
{
    public class ProtoMessageWrapper<T> : IProtoSupportSerialization
    {
        public ProtoFieldInfo[] CreateHelpers() { return ProtoFactory.CreateHelpers(typeof(T), null); }
        public List<int> PresentFieldList { get; set; }
        public List<ProtoFieldResult> UninterpretedFields { get; set; }

        public ProtoMessageWrapper(byte[] messageData)
        {
            Message = ProtoFactory.CreateMessage<T>(messageData, 0);
        }
        public ProtoMessageWrapper(Stream stream)
        {
            Message = ProtoFactory.CreateMessage<T>(stream, 0);
        }

        public T Message { get; set; }
    }
}

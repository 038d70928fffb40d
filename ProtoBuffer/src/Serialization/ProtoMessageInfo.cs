/*
 * Describes a field that holds a nested message: its type is always Message and its default is
 * always null, while fields lists the descriptions of the nested message's own fields.
 */
using System;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
    [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, name: {name}")]
    public class ProtoMessageInfo : IProtoFieldInfo
    {
        #region IProtoFieldInfo Implementation

        public int number { get; set; }
        public LabelKinds kind { get; set; }
        public ValueTypes type { get { return ValueTypes.Message; } }
        public ProtoFieldInfo[] fields { get; set; }
        public string name { get; set; }
        public Type message_type { get; set; }

        public object default_value
        {
            get { return null; }
        }

        #endregion // IProtoFieldInfo Implementation
    };
}

/*
 * Describes one protobuf field as a mutable class: its number, label kind, value type, packed flag
 * and the name of the property that holds it. It also carries a nested message type and a default
 * value, which neither constructor sets.
 */
using System;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
    [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, ispacked: {ispacked}, name: {name}")]
    public class ProtoFieldInfo : IProtoFieldInfo
    {
        #region IProtoFieldInfo Implementation

        public int number { get; set; }
        public LabelKinds kind { get; set; }
        public ValueTypes type { get; set; }
        public bool ispacked { get; set; }
        public string name { get; set; }

        public Type message_type { get; set; }
        public object default_value { get; set; }

        #endregion // IProtoFieldInfo Implementation

        public ProtoFieldInfo() { }

        public ProtoFieldInfo(int number, ValueTypes type = ValueTypes.Int32, LabelKinds kind = LabelKinds.Optional,
            bool ispacked = false, string name = null)
        {
            this.number = number;
            this.type = type;
            this.kind = kind;
            this.ispacked = ispacked;
            this.name = name;
        }

        /// <summary>
        /// Takes no kind or packed argument, so kind is always Optional and ispacked always false,
        /// as the other constructor gives when those arguments are left out.
        /// </summary>
        public ProtoFieldInfo(int number, ValueTypes type = ValueTypes.Int32, string name = null)
        {
            this.number = number;
            this.type = type;
            kind = LabelKinds.Optional;
            ispacked = false;
            this.name = name;
        }
    };
}

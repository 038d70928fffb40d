/*
 * Struct form of the same field description, with public fields instead of properties and without
 * message_type or default_value; as a value type, every assignment copies all five fields, so
 * changing a copy leaves the original unchanged.
 */
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
    [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, name: {name}")]
    public struct ProtoFieldInfoOLD
    {
        public int number;
        public LabelKinds kind;
        public ValueTypes type;
        public bool ispacked;
        public string name;

        public ProtoFieldInfoOLD(int number, ValueTypes type = ValueTypes.Int32, LabelKinds kind = LabelKinds.Optional,
            bool ispacked = false, string name = null)
        {
            this.number = number;
            this.type = type;
            this.kind = kind;
            this.ispacked = ispacked;
            this.name = name;
        }

        /// <summary>
        /// Like the constructor above, with kind fixed to Optional and ispacked fixed to false.
        /// </summary>
        public ProtoFieldInfoOLD(int number, ValueTypes type = ValueTypes.Int32, string name = null)
        {
            this.number = number;
            this.type = type;
            kind = LabelKinds.Optional;
            ispacked = false;
            this.name = name;
        }
    };
}

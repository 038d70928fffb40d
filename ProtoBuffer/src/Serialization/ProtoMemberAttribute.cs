using System;

namespace ProtoBuffer.Serialization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class ProtoMemberAttribute : Attribute
    {
        /// <summary>
        /// With no data type given, the type is Unknown; the kind stays NotDefined, so the one inferred
        /// from the property (Repeated for a list or array, else Optional) is kept, and the pack
        /// mode is NotSet.
        /// </summary>
        public ProtoMemberAttribute(int number)
        {
            Number = number;
            DataType = ValueTypes.Unknown;
            Kind = LabelKinds.NotDefined;
            PackMode = ProtoPackMode.NotSet;
        }
        public ProtoMemberAttribute(int number, ValueTypes dataType)
        {
            Number = number;
            DataType = dataType;
            Kind = LabelKinds.NotDefined;
            PackMode = ProtoPackMode.NotSet;
        }

        public int Number { get; private set; }
        public ValueTypes DataType { get; private set; }
        /// <summary>
        /// Another name of DataType, for attributes that set it by name.
        /// </summary>
        public ValueTypes Type { get { return DataType; } set { DataType = value; } }
        public LabelKinds Kind { get; set; }
        public ProtoPackMode PackMode { get; set; }
    }
}

using System;
using System.Runtime.InteropServices;

namespace ProtoBuffer.Serialization {
    /// <summary>
    /// The signed byte base type allows None to be -1.
    /// </summary>
    public enum WireType : SByte {
        None = -1,
        Variant = 0,
        Fixed64 = 1,
        String = 2,
        [Obsolete]
        StartGroup = 3,
        [Obsolete]
        EndGroup = 4,
        Fixed32 = 5,
        /// <summary>
        /// 8 does not fit the three-bit wire type of a protobuf tag (values 0 to 7), so it can
        /// never be read from a tag.
        /// </summary>
        SignedVariant = 8,
	}
}
namespace ProtoBuffer.Serialization {
    
    public enum ProtoPackMode : Byte {
        NotSet = 0,
        Normal = 1,
        Packed = 2,
    }
}
namespace ProtoBuffer.Serialization {
    
    public enum LabelKinds : Byte {
        NotDefined = 0,
        Optional = 1,
        Required = 2,
        Repeated = 3,
    }
}
namespace ProtoBuffer.Serialization {
    
    public enum ValueTypes : Byte {
        Unknown = 0,
        Double = 1,
        Float = 2,
        Int64 = 3,
        UInt64 = 4,
        Int32 = 5,
        Fixed64 = 6,
        Fixed32 = 7,
        Bool = 8,
        String = 9,
        [Obsolete]
        Group = 10,
        Message = 11,
        Bytes = 12,
        UInt32 = 13,
        Enum = 14,
        SFixed32 = 15,
        SFixed64 = 16,
        SInt32 = 17,
        SInt64 = 18,
    }
}
namespace ProtoBuffer.Serialization {

    /// <summary>
    /// ValueType takes the first byte. Numeric values start at offset 4, and the 8-byte ones occupy
    /// bytes 4 to 11, so references start at 16, where a pointer is aligned in a 32-bit and a 64-bit
    /// process. Only the member matching ValueType holds a meaningful value.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct ProtoVariantValue {
        [FieldOffset(0)]
        public ValueTypes ValueType;

        // Поля, проецируемые на одно и то же место в памяти
        [FieldOffset(4)]
        public bool      _boolValue;

        [FieldOffset(4)]
        public int       _intValue;
        [FieldOffset(4)]
        public uint      _uintValue;

        [FieldOffset(4)]
        public float     _floatValue;

        [FieldOffset(4)]   
        public ulong     _ulongValue;
        [FieldOffset(4)]
        public long      _longValue;

        [FieldOffset(4)]
        public double    _doubleValue;

        /// <summary>
        /// References overlap only other references, never the numeric fields, because the runtime
        /// rejects an object reference that overlaps a value field.
        /// </summary>
        [FieldOffset(16)]
        public String _stringValue;

        [FieldOffset(16)]
        public System.Array _arrayValue;

        [FieldOffset(16)]
        public System.Enum _enumValue;

        [FieldOffset(16)]
        public object _objectValue;
    }
}

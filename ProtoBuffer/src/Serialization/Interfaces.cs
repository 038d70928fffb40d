/*
 * Declares the contracts a protobuf message type implements. The shared base exposes present field
 * numbers, uninterpreted fields and field helper creation. Serialization and deserialization
 * interfaces extend that base.
 */
using System;
using System.Collections.Generic;

namespace ProtoBuffer.Serialization {
    public interface IProtoSupportSerialization {
        List<int> PresentFieldList{get;}
        List<ProtoFieldResult> UninterpretedFields { get; }
        ProtoFieldInfo[] CreateHelpers();
    }
}
namespace ProtoBuffer.Serialization {
    /// <summary>
    /// Describes one field by its number, label kind, value type, name, message type and default
    /// value.
    /// </summary>
    public interface IProtoFieldInfo {
        int number { get; }
        LabelKinds kind { get; }
        ValueTypes type { get; }
        string name { get; }
        Type message_type { get; }
        object default_value { get; }
    }
}
namespace ProtoBuffer.Serialization {
    
    [Obsolete]
    public interface IProtoDeserializable : IProtoSupportSerialization{
        object Deserialize(byte[] data);
        object Deserialize(System.IO.Stream stream);
    }
}
namespace ProtoBuffer.Serialization {
    
    /// <summary>
    /// Its Deserialize methods return nothing, unlike the obsolete variants, which return the
    /// result.
    /// </summary>
    public interface IProtoDeserializableNEW : IProtoSupportSerialization{
        void Deserialize(byte[] data);
        void Deserialize(System.IO.Stream stream);
    }
}
namespace ProtoBuffer.Serialization {
    
    [Obsolete]
    public interface IProtoDeserializable<T> : IProtoSupportSerialization {
        T Deserialize(byte[] data);
        T Deserialize(System.IO.Stream stream);
    }
}
namespace ProtoBuffer.Serialization {
    
    public interface IProtoSerializable : IProtoSupportSerialization {
        byte[] Serialize();
        void Serialize(System.IO.Stream stream);
    }
}

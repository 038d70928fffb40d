using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Consts
{
	/// <summary>
	/// protoc internal view of DefinitionGeoPair,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the DefinitionGeoPair message
	/// </summary>
	public class DefinitionGeoPair : ProtoMessageBaseReduce<DefinitionGeoPair>
    {
 

 

 

         /// <summary>
         /// protobuf.field RequiredDefinitionId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong DefinitionId { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalGeoStateHash
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint GeoStateHash { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalMaterialHash
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaterialHash { get; set; }
    }
}

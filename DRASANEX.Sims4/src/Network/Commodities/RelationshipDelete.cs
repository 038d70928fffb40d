using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of RelationshipDelete,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the RelationshipDelete message
	/// </summary>
	public class RelationshipDelete : ProtoMessageBaseReduce<RelationshipDelete>
    {
 

         /// <summary>
         /// protobuf.field RequiredActorSimId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong ActorSimId { get; set; }

         /// <summary>
         /// protobuf.field RequiredTargetId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong TargetId { get; set; }
    }
}

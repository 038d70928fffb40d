using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of RelationshipBitUpdate,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the RelationshipBitUpdate message
	/// </summary>
	public class RelationshipBitUpdate : ProtoMessageBaseReduce<RelationshipBitUpdate>
    {
 

        /// <summary>
        /// protobuf.field RequiredBitId
        /// </summary>
  
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong BitId { get; set; }

         /// <summary>
         /// protobuf.field OptionalEndTime
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong EndTime { get; set; }


    }
}

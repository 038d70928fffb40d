using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Consts
{
	/// <summary>
	/// protoc internal view of ManagerObjectId,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the ManagerObjectId message
	/// </summary>
	public class ManagerObjectId : ProtoMessageBaseReduce<ManagerObjectId>
    {
 

 

         /// <summary>
         /// protobuf.field RequiredManagerId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Enum, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ManagerIds ManagerId { get; set; }



 

         /// <summary>
         /// protobuf.field RequiredObjectId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong ObjectId { get; set; }
    }
}

using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Consts
{
	/// <summary>
	/// protoc internal view of OperationChannel,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the OperationChannel message
	/// </summary>
	public class OperationChannel : ProtoMessageBaseReduce<OperationChannel>
    {
        /// <summary>
        /// constructor OperationChannel
        /// </summary>
        public OperationChannel()
        {
            // 4294967295 is 0xFFFFFFFF, every bit of the uint set. It matches the DefaultValue, so
            // a message without field 2 yields a full mask, not 0. FIXED32 keeps it at 4 bytes.
            Mask = 4294967295U;
        }

         /// <summary>
         /// protobuf.field RequiredId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ManagerObjectId Id { get; set; }

        /// <summary>
        /// protobuf.field OptionalMask
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Fixed32)]
        [DefaultValue(4294967295L)]
        public uint Mask { get; set; }
    }
}

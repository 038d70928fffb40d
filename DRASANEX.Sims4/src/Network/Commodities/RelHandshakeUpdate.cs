using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of RelHandshakeUpdate,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the RelHandshakeUpdate message
	/// </summary>
	public class RelHandshakeUpdate : ProtoMessageBaseReduce<RelHandshakeUpdate>
    {
        /// <summary>
        /// enmu protocRelHandshakeUpdate_HandshakeStatus
        /// </summary>
        public enum HandshakeStatus
        {
            /// <summary>
            /// Wire values of HandshakeStatus; BitStatus sends these integers, so renumbering
            /// changes their meaning for existing senders. None = 0 is what a zero decodes to. All
            /// five values fit in one varint byte, so n packed statuses take n bytes plus tag and
            /// length.
            /// </summary>
            None = 0,

            Pending = 1,

            Accepted = 2,

            Denied = 3,

            PendingReciever = 4
        }

         /// <summary>
         /// protobuf.field RequiredActorSimId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong ActorSimId { get; set; }

         /// <summary>
         /// protobuf.field RequiredTargetSimId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong TargetSimId { get; set; }

        /// <summary>
        /// protobuf.field RepeatedBitIds
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] BitIds { get; set; }

        /// <summary>
        /// protobuf.field RepeatedBitStatus
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Enum, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public RelHandshakeUpdate.HandshakeStatus[] BitStatus { get; set; }
    }
}

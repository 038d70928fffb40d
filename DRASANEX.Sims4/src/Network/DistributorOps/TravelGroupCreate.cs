/*
 * Protobuf message pairing an optional OperationList, null by default, with a zone id sent as a
 * fixed eight-byte value at tag 2.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class TravelGroupCreate : ProtoMessageBaseReduce<TravelGroupCreate>
    {
        [ProtoMember(1, Type = ValueTypes.Message), DefaultValue(null)]
        public OperationList OperationList { get; set; }

        [ProtoMember(2, Type = ValueTypes.Fixed64), DefaultValue(0)]
        public ulong ZoneId { get; set; }
    }
}

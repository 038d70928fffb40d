/*
 * Protobuf message pairing an optional OperationList, null by default, with an optional unsigned
 * money amount that defaults to 0.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class HouseholdCreate : ProtoMessageBaseReduce<HouseholdCreate>
    {
        [ProtoMember(1, Type = ValueTypes.Message), DefaultValue(null)]
        public OperationList OperationList { get; set; }

        [ProtoMember(2, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint Money { get; set; }
    }
}

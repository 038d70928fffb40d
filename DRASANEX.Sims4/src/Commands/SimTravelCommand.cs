/*
 * Describes a travel request as one message holding a required destination zone ID and a required
 * SelectedSims string.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Commands
{
    public class SimTravelCommand : ProtoMessageBaseReduce<SimTravelCommand>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public UInt64 DestZoneID { get; set; }

        [ProtoMember(2, ValueTypes.String, Kind = LabelKinds.Required)]
        public string SelectedSims { get; set; }
    }
}

/*
 * Single-field message holding the required fixed 64-bit id of a sim.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationSimLeft : ProtoMessageBaseReduce<SituationSimLeft>
    {
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }
    }
}

/*
 * Records a sim as a fixed 64-bit id, together with an optional embedded SituationJobAssignment
 * message that stays null unless set.
 */
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationSimJoined : ProtoMessageBaseReduce<SituationSimJoined>
    {
	    [ProtoMember(1, ValueTypes.Fixed64)]
	    [DefaultValue(0)]
	    public ulong SimId { get; set; }

	    [ProtoMember(2, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public SituationJobAssignment JobAssignment { get; set; }
	}
}

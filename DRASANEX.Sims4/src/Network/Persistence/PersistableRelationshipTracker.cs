/*
 * Protobuf list of PersistableRelationship messages under field 1, embedded by
 * PersistableSimInfoAttributes and by PersistenceMaster.PersistableData as a nested message.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableRelationshipTracker : ProtoMessageBaseReduce<PersistableRelationshipTracker>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public PersistableRelationship[] Relationships
		{
			get;
			set;
		}
	}
}

/*
 * Protobuf pair of a uint64 track id (field 1) and its float value (field 2), nested repeatedly
 * under PersistableRelationship.Tracks, with both fields declaring 0 as default.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableRelationshipTrack : ProtoMessageBaseReduce<PersistableRelationshipTrack>
	{
		[ProtoMember(1, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong TrackId
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.Float)]
		[DefaultValue(0)]
		public float Value
		{
			get;
			set;
		}
	}
}

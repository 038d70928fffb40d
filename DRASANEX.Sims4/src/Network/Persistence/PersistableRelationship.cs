/*
 * Protobuf message for one relationship entry, keyed by the uint64 TargetId. It carries a float
 * Value, a packed list of bit ids, nested Timeout records and per-track values as nested
 * PersistableRelationshipTrack messages.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableRelationship : ProtoMessageBaseReduce<PersistableRelationship>
	{
		[ProtoMember(1, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong TargetId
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

		/// <summary>
		/// Packed encoding writes all the ulong values as one length-delimited field 3 instead of
		/// one tag per value, so readers must accept the packed form.
		/// </summary>
		[ProtoMember(3, Type = ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] Bits
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public Timeout[] Timeouts
		{
			get;
			set;
		}

		[ProtoMember(5, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public PersistableRelationshipTrack[] Tracks
		{
			get;
			set;
		}
	}
}

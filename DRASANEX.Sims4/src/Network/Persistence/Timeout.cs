/*
 * Protobuf record inside PersistableRelationship.Timeouts that stores a uint64 bit id hash (field
 * 1) and a float elapsed time (field 2), both defaulting to 0.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class Timeout : ProtoMessageBaseReduce<Timeout>
	{
		[ProtoMember(1, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong TimeoutBitIdHash
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.Float)]
		[DefaultValue(0)]
		public float ElapsedTime
		{
			get;
			set;
		}
	}
}

/*
 * Protobuf control message pairing a PersistenceOpTypes opcode with two uint64 values, Callback
 * and Userdata, and an optional PersistenceControlMessageData payload.
 */
using DRASANEX.Sims4.Network.Consts;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.PersistenceControl
{
	public class PersistenceControlMessage : ProtoMessageBaseReduce<PersistenceControlMessage>
	{
		[ProtoMember(1, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong Callback
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong Userdata
		{
			get;
			set;
		}

		/// <summary>
		/// Field numbers run 1, 2, 4, 5 and no member uses 3, so a new member needs a number not
		/// yet taken.
		/// </summary>
		[ProtoMember(4, Type = ValueTypes.Enum)]
		[DefaultValue(0)]
		public PersistenceOpTypes Opcode
		{
			get;
			set;
		}

		[ProtoMember(5, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistenceControlMessageData Data
		{
			get;
			set;
		}
	}
}

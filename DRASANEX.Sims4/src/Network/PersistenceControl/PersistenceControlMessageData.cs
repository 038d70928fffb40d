/*
 * Protobuf payload for PersistenceControlMessage.Data that can carry save slot metadata, one
 * SaveGameData, per-zone object data and a FeedbackContext under Errors. None is marked required,
 * so any subset may be present, and both repeated lists may be empty.
 */
using DRASANEX.Sims4.Persistence.FileSerialization;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.PersistenceControl
{
	public class PersistenceControlMessageData : ProtoMessageBaseReduce<PersistenceControlMessageData>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SaveGameSlotMetaData[] SlotMetaData
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public SaveGameData SaveData
		{
			get;
			set;
		}

		[ProtoMember(3, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ZoneObjectData[] ZoneObjectData
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public FeedbackContext Errors
		{
			get;
			set;
		}
	}
}

/*
 * Protobuf message pairing a required bucks type code with a repeated list of perks, each a nested
 * GameplayPerk message.
 */
using System;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class GameplayPerkList: ProtoMessageBaseReduce<GameplayPerkList>
		{
			[ProtoMember(1, ValueTypes.UInt32, Kind=LabelKinds.Required)]
			public uint BucksType { get; set; }

			[ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public GameplayPerk[] PerkList { get; set; }
		}
}

/*
 * Protobuf restaurant setup holding an attire id, a preset id, an optional custom Menu and a
 * repeated list of CareerOutfit entries. It also nests an outfit-kind enum whose members run from
 * 0 to 5 in declaration order.
 */
using DRASANEX.Sims4.Network.Venue;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class RestaurantConfiguration : ProtoMessageBaseReduce<RestaurantConfiguration>
	{
		public enum RestaurantOutfitType
		{
			MaleChef,
			FemaleChef,
			MaleWaiter,
			FemaleWaiter,
			MaleHost,
			FemaleHost
		}

		[ProtoMember(1, Type = ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint AttireId
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong PresetId
		{
			get;
			set;
		}

		/// <summary>
		/// The cast to object picks the object-taking DefaultValueAttribute constructor, because a
		/// bare null would match several of its overloads.
		/// </summary>
		[ProtoMember(3, Type = ValueTypes.Message)]
		[DefaultValue((object)null)]
		public Menu CustomMenu
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public CareerOutfit[] Outfits
		{
			get;
			set;
		}
	}
}

/*
 * Protobuf menu item naming a recipe by its required RecipeId, with an item type and an integer
 * price override that defaults to 0.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class RecipeItem : ProtoMessageBaseReduce<RecipeItem>
	{
		/// <summary>
		/// Normal is 0, which matches the DefaultValue(0) of ItemType, so an unset type reads as
		/// Normal.
		/// </summary>
		public enum RecipeItemType
		{
			Normal,
			Special
		}

		[ProtoMember(1, Kind = LabelKinds.Required, Type = ValueTypes.UInt64)]
		public ulong RecipeId
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.Enum)]
		[DefaultValue(0)]
		public RecipeItemType ItemType
		{
			get;
			set;
		}

		[ProtoMember(3, Type = ValueTypes.Int32)]
		[DefaultValue(0)]
		public int PriceOverride
		{
			get;
			set;
		}
	}
}

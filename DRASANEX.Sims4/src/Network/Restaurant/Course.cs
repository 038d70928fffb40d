/*
 * Protobuf course of a restaurant menu, holding a repeated list of RecipeItem entries grouped
 * under one uint CourseTag.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class Course : ProtoMessageBaseReduce<Course>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public RecipeItem[] Items
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CourseTag
		{
			get;
			set;
		}
	}
}

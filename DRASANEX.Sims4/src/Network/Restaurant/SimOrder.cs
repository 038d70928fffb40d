/*
 * Protobuf choice of one recipe for one sim, with a Locked flag and the CourseTag of the course it
 * belongs to, which matches Course.CourseTag.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class SimOrder : ProtoMessageBaseReduce<SimOrder>
	{
		/// <summary>
		/// Required, so every order entry must name its sim; the other three fields fall back to 0
		/// or false.
		/// </summary>
		[ProtoMember(1, Kind = LabelKinds.Required, Type = ValueTypes.UInt64)]
		public ulong SimId
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong RecipeId
		{
			get;
			set;
		}

		[ProtoMember(3, Type = ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool Locked
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CourseTag
		{
			get;
			set;
		}
	}
}

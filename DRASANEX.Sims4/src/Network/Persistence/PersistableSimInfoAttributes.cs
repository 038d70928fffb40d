/*
 * Protobuf bundle that groups up to ten tracker and settings messages of one sim info, one per
 * field from 1 to 10. None is marked required and each declares a null default, so any subset may
 * be present. The same message types also appear as separate payloads of
 * PersistenceMaster.PersistableData, so one tracker can be stored either inside this bundle or as
 * its own entry.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableSimInfoAttributes : ProtoMessageBaseReduce<PersistableSimInfoAttributes>
	{
		/// <summary>
		/// These field numbers are the wire identity of each member, and renumbering or reusing one
		/// makes older bytes decode into the wrong property. They do not follow DATA_TYPE:
		/// DeathTracker is field 7 here but DATA_TYPE value 20, so the two numberings cannot be
		/// swapped for each other.
		/// </summary>
		[ProtoMember(1, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableRelationshipTracker RelationshipTracker
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableCommodityTracker CommodityTracker
		{
			get;
			set;
		}

		[ProtoMember(3, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableStatisticsTracker StatisticsTracker
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableObjectPreferences ObjectPreferences
		{
			get;
			set;
		}

		[ProtoMember(5, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableObjectOwnership ObjectOwnership
		{
			get;
			set;
		}

		[ProtoMember(6, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableEventDataTracker EventDataTracker
		{
			get;
			set;
		}

		[ProtoMember(7, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableDeathTracker DeathTracker
		{
			get;
			set;
		}

		[ProtoMember(8, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistablePregnancyTracker PregnancyTracker
		{
			get;
			set;
		}

		[ProtoMember(9, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableSimPermissions SimPermissions
		{
			get;
			set;
		}

		[ProtoMember(10, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public PersistableTraitTracker TraitTracker
		{
			get;
			set;
		}
	}
}

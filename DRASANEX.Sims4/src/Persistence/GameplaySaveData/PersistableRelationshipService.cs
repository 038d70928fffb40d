/*
 * Describes saved relationships as nested protocol-buffer messages. The service message holds a
 * list of relationships. Each relationship names two sims by id and carries one shared
 * bidirectional block, one unidirectional block per sim, and a last update time. The bidirectional
 * block holds bits, timeouts, tracks and bit locks. The unidirectional block holds bits, timeouts,
 * knowledge, buffs added by bits and bit locks, and both block types use the same small bit-lock
 * message of a lock type and a locked time.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: PersistableRelationshipBitLock
    public  class PersistableRelationshipBitLock : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableRelationshipBitLock>
    {
        #region Member: RelationshipBitLockType
        /// <summary>
        /// The lock type is Fixed64 while LockedTime is a varint. Each lock therefore costs eight
        /// bytes for its type plus a variable length for the time.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong RelationshipBitLockType
        {
            get;
            set;
        }
        #endregion
        #region Member: LockedTime
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong LockedTime
        {
            get;
            set;
        }
        #endregion
        public  PersistableRelationshipBitLock()
        {
        }
    }
    #endregion
    #region Class: PersistableUnidirectionalRelationshipData
    public  class PersistableUnidirectionalRelationshipData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableUnidirectionalRelationshipData>
    {
        #region Member: Bits
        /// <summary>
        /// Relationship bits are a packed varint list, not Fixed64, so each value's size depends on
        /// how large it is.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Bits
        {
            get;
            set;
        }
        #endregion
        #region Member: Timeouts
        /// <summary>
        /// Timeouts use the Timeout message from the Network.Persistence namespace, and each
        /// element is written as its own tag-2 record.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Persistence.Timeout[] Timeouts
        {
            get;
            set;
        }
        #endregion
        #region Member: Knowledge
        /// <summary>
        /// Optional knowledge block, null unless set; only the unidirectional block has one.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.SimKnowledge Knowledge
        {
            get;
            set;
        }
        #endregion
        #region Member: BitAddedBuffs
        /// <summary>
        /// Packed varint list of buff ids added by bits.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] BitAddedBuffs
        {
            get;
            set;
        }
        #endregion
        #region Member: RelationshipBitLocks
        /// <summary>
        /// Bit locks are at tag 5 here but at tag 4 in the bidirectional block. The two messages
        /// cannot be read as one another even though both carry the same lock list.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableRelationshipBitLock[] RelationshipBitLocks
        {
            get;
            set;
        }
        #endregion
        public  PersistableUnidirectionalRelationshipData()
        {
        }
    }
    #endregion
    #region Class: PersistableBidirectionalRelationshipData
    public  class PersistableBidirectionalRelationshipData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableBidirectionalRelationshipData>
    {
        #region Member: Bits
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Bits
        {
            get;
            set;
        }
        #endregion
        #region Member: Timeouts
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Persistence.Timeout[] Timeouts
        {
            get;
            set;
        }
        #endregion
        #region Member: Tracks
        /// <summary>
        /// Tracks appear only in the bidirectional block and use the PersistableRelationshipTrack
        /// message from Network.Persistence.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Persistence.PersistableRelationshipTrack[] Tracks
        {
            get;
            set;
        }
        #endregion
        #region Member: RelationshipBitLocks
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableRelationshipBitLock[] RelationshipBitLocks
        {
            get;
            set;
        }
        #endregion
        public  PersistableBidirectionalRelationshipData()
        {
        }
    }
    #endregion
    #region Class: PersistableServiceRelationship
    public  class PersistableServiceRelationship : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableServiceRelationship>
    {
        #region Member: SimIdA
        /// <summary>
        /// Both sim ids here are varints, not the Fixed64 used for sim ids in most of these
        /// messages. Switching them to Fixed64 would change the wire type that saved data was
        /// written with.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong SimIdA
        {
            get;
            set;
        }
        #endregion
        #region Member: SimIdB
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong SimIdB
        {
            get;
            set;
        }
        #endregion
        #region Member: BidirectionalRelationshipData
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableBidirectionalRelationshipData BidirectionalRelationshipData
        {
            get;
            set;
        }
        #endregion
        #region Member: SimARelationshipData
        /// <summary>
        /// SimARelationshipData and SimBRelationshipData are separate optional messages under tags
        /// 4 and 5. They follow the A and B order of the ids above, and either may be null.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableUnidirectionalRelationshipData SimARelationshipData
        {
            get;
            set;
        }
        #endregion
        #region Member: SimBRelationshipData
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableUnidirectionalRelationshipData SimBRelationshipData
        {
            get;
            set;
        }
        #endregion
        #region Member: LastUpdateTime
        /// <summary>
        /// Varint time of the last update, zero by default.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong LastUpdateTime
        {
            get;
            set;
        }
        #endregion
        public  PersistableServiceRelationship()
        {
        }
    }
    #endregion
    #region Class: PersistableRelationshipService
    public  class PersistableRelationshipService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableRelationshipService>
    {
        #region Member: Relationships
        /// <summary>
        /// The service message's only member, holding every saved relationship as one element.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableServiceRelationship[] Relationships
        {
            get;
            set;
        }
        #endregion
        public  PersistableRelationshipService()
        {
        }
    }
    #endregion
}

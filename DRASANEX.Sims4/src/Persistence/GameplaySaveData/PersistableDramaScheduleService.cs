/*
 * Defines saved state for four services as protocol-buffer messages. They hold permanently
 * disabled call-to-action ids, current trend tags with the tick of the next update, drama cooldown
 * records, and the drama schedule itself. The schedule keeps pending and running drama nodes as
 * PersistableDramaNode lists. It also keeps cooldown records pairing a node type with a completion
 * time, node types on permanent cooldown, and the startup buckets already used. Every constructor
 * here leaves its list members null until they are assigned.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: PersistableCallToActionService
    public  class PersistableCallToActionService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableCallToActionService>
    {
        #region Member: PermanentlyDisabledIds
        /// <summary>
        /// Packed Fixed64 list, so n ids take 8·n payload bytes in a single record.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] PermanentlyDisabledIds
        {
            get;
            set;
        }
        #endregion
        public  PersistableCallToActionService()
        {
        }
    }
    #endregion
    #region Class: PersistableTrendService
    public  class PersistableTrendService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableTrendService>
    {
        #region Member: CurrentTrendTags
        /// <summary>
        /// Packed varint UInt32 list, so each tag value below 128 takes one byte.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] CurrentTrendTags
        {
            get;
            set;
        }
        #endregion
        #region Member: NextUpdateTicks
        /// <summary>
        /// Varint tick count, zero by default.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong NextUpdateTicks
        {
            get;
            set;
        }
        #endregion
        public  PersistableTrendService()
        {
        }
    }
    #endregion
    #region Class: CooldownDramaNode
    public  class CooldownDramaNode : ProtoBuffer.Serialization.ProtoMessageBaseReduce<CooldownDramaNode>
    {
        #region Member: NodeType
        /// <summary>
        /// NodeType uses Fixed64 here, the same 64-bit encoding as PersistableDramaNode.NodeType.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong NodeType
        {
            get;
            set;
        }
        #endregion
        #region Member: CompletedTime
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong CompletedTime
        {
            get;
            set;
        }
        #endregion
        public  CooldownDramaNode()
        {
        }
    }
    #endregion
    #region Class: PersistableDramaScheduleService
    public  class PersistableDramaScheduleService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableDramaScheduleService>
    {
        #region Member: DramaNodes
        /// <summary>
        /// Pending and running nodes share the PersistableDramaNode message but sit under different
        /// tags, 1 and 3. A node changes list only by being placed in the other array.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableDramaNode[] DramaNodes
        {
            get;
            set;
        }
        #endregion
        #region Member: CooldownNodes
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public CooldownDramaNode[] CooldownNodes
        {
            get;
            set;
        }
        #endregion
        #region Member: RunningNodes
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableDramaNode[] RunningNodes
        {
            get;
            set;
        }
        #endregion
        #region Member: DramaNodesOnPermanentCooldown
        /// <summary>
        /// Node types on permanent cooldown are bare Fixed64 ids with no completion time, unlike
        /// the CooldownNodes records.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] DramaNodesOnPermanentCooldown
        {
            get;
            set;
        }
        #endregion
        #region Member: StartupDramaNodeBucketsUsed
        /// <summary>
        /// Unlike the Fixed64 lists above, this packed list uses varints, so small bucket values
        /// take one or two bytes each.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] StartupDramaNodeBucketsUsed
        {
            get;
            set;
        }
        #endregion
        public  PersistableDramaScheduleService()
        {
        }
    }
    #endregion
}

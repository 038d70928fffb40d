/*
 * Stores one scheduled drama node as a protocol-buffer message. It holds the node's unique id and
 * type, the receiver and sender sims with a float score for each, and the picked sim. It also
 * holds a selection time, an opaque custom data block, a club id and an optional stored situation
 * seed. PersistableDramaScheduleService in PersistableDramaScheduleService.cs keeps lists of these
 * for both pending and running nodes.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: PersistableDramaNode
    public  class PersistableDramaNode : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableDramaNode>
    {
        #region Member: Uid
        /// <summary>
        /// Uid, NodeType and the sim id fields are Fixed64, so each always takes eight bytes
        /// whatever its value.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Uid
        {
            get;
            set;
        }
        #endregion
        #region Member: NodeType
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong NodeType
        {
            get;
            set;
        }
        #endregion
        #region Member: ReceiverSimId
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ReceiverSimId
        {
            get;
            set;
        }
        #endregion
        #region Member: ReceiverScore
        /// <summary>
        /// Scores are 32-bit floats in the protocol-buffer four-byte float encoding, so any
        /// precision beyond a float is lost on save.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Float)]
        [System.ComponentModel.DefaultValue(0)]
        public float ReceiverScore
        {
            get;
            set;
        }
        #endregion
        #region Member: SenderSimId
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong SenderSimId
        {
            get;
            set;
        }
        #endregion
        #region Member: SenderScore
        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Float)]
        [System.ComponentModel.DefaultValue(0)]
        public float SenderScore
        {
            get;
            set;
        }
        #endregion
        #region Member: SelectedTime
        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong SelectedTime
        {
            get;
            set;
        }
        #endregion
        #region Member: CustomData
        /// <summary>
        /// Raw bytes kept as they stand. This class does not interpret them, and the property is
        /// null unless set.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] CustomData
        {
            get;
            set;
        }
        #endregion
        #region Member: PickedSimId
        [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong PickedSimId
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubId
        /// <summary>
        /// Unlike the ids above, ClubId is a varint here although Club.ClubId uses the same
        /// encoding. Keep it as UInt64 to stay compatible with saves.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ClubId
        {
            get;
            set;
        }
        #endregion
        #region Member: StoredSituation
        /// <summary>
        /// Optional nested seed from the SituationPersistence namespace, null when the node has
        /// none.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SituationPersistence.SituationSeedData StoredSituation
        {
            get;
            set;
        }
        #endregion
        public  PersistableDramaNode()
        {
        }
    }
    #endregion
}

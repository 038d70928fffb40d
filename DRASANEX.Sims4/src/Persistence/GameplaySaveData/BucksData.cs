/*
 * Holds one balance record as a protocol-buffer message. The record has a bucks type, an amount,
 * and a list of nested perk records. Each perk record holds a perk id, an unlock reason, two
 * 64-bit time values and an unlocked flag. Perk records are written inside the outer message as
 * repeated field 3, and Club.BucksData in Club.cs uses this message. The numbers in the
 * ProtoMember attributes are the wire tags, so renumbering a member stops existing saved data from
 * mapping back onto it.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: BucksData
    public  class BucksData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<BucksData>
    {
        #region Member: BucksType
        /// <summary>
        /// BucksType and Amount are varint UInt32 fields under tags 1 and 2, and both default to
        /// zero.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint BucksType
        {
            get;
            set;
        }
        #endregion
        #region Member: Amount
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint Amount
        {
            get;
            set;
        }
        #endregion
        #region Member: UnlockedPerks
        /// <summary>
        /// Repeated message field. The constructor does not create the array, so a new BucksData
        /// has null here until the array is assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public UnlockedPerk[] UnlockedPerks
        {
            get;
            set;
        }
        #endregion
        public  BucksData()
        {
        }
        #region Class: UnlockedPerk
        public  class UnlockedPerk : ProtoBuffer.Serialization.ProtoMessageBaseReduce<UnlockedPerk>
        {
            public  UnlockedPerk()
            {
                // DefaultValueAttribute only describes a default and does not set the property.
                // This assignment is what makes a new perk start as unlocked; without it the
                // property would start false while its attribute says true.
                CurrentlyUnlocked = true;
            }
            #region Member: Perk
            [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
            [System.ComponentModel.DefaultValue(0)]
            public uint Perk
            {
                get;
                set;
            }
            #endregion
            #region Member: UnlockReason
            [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
            [System.ComponentModel.DefaultValue(0)]
            public uint UnlockReason
            {
                get;
                set;
            }
            #endregion
            #region Member: TimeLeft
            /// <summary>
            /// TimeLeft and Timestamp are varint UInt64 values. Small values take fewer bytes than
            /// the eight a Fixed64 field always uses.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt64)]
            [System.ComponentModel.DefaultValue(0)]
            public ulong TimeLeft
            {
                get;
                set;
            }
            #endregion
            #region Member: Timestamp
            [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.UInt64)]
            [System.ComponentModel.DefaultValue(0)]
            public ulong Timestamp
            {
                get;
                set;
            }
            #endregion
            #region Member: CurrentlyUnlocked
            [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(true)]
            public bool CurrentlyUnlocked
            {
                get;
                set;
            }
            #endregion
        }
        #endregion
    }
    #endregion
}

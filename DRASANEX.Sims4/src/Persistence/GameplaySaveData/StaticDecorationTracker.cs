/*
 * Records lot decorations as three nested protocol-buffer messages. A per-zone setting holds a
 * list of decoration states and an active state value. Each state holds a decoration type id and a
 * list of decorated locations. Each location pairs a 32-bit location value with a 64-bit
 * decoration id.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: DecorationState
    public  class DecorationState : ProtoBuffer.Serialization.ProtoMessageBaseReduce<DecorationState>
    {
        #region Member: DecorationTypeId
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong DecorationTypeId
        {
            get;
            set;
        }
        #endregion
        #region Member: DecoratedLocations
        /// <summary>
        /// Each state can list many locations. The constructor leaves this array null until it is
        /// assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DecoratedLocation[] DecoratedLocations
        {
            get;
            set;
        }
        #endregion
        public  DecorationState()
        {
        }
    }
    #endregion
    #region Class: LotDecorationSetting
    public  class LotDecorationSetting : ProtoBuffer.Serialization.ProtoMessageBaseReduce<LotDecorationSetting>
    {
        #region Member: ZoneId
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ZoneId
        {
            get;
            set;
        }
        #endregion
        #region Member: DecorationStates
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DecorationState[] DecorationStates
        {
            get;
            set;
        }
        #endregion
        #region Member: ActiveDecorationState
        /// <summary>
        /// ActiveDecorationState is a bare UInt64 kept next to the DecorationStates list. Nothing
        /// in this class checks that it matches any state's DecorationTypeId.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ActiveDecorationState
        {
            get;
            set;
        }
        #endregion
        public  LotDecorationSetting()
        {
        }
    }
    #endregion
    #region Class: DecoratedLocation
    public  class DecoratedLocation : ProtoBuffer.Serialization.ProtoMessageBaseReduce<DecoratedLocation>
    {
        #region Member: Location
        /// <summary>
        /// Location is a 32-bit varint and Decoration a 64-bit varint, so they take one to five and
        /// one to ten bytes respectively.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint Location
        {
            get;
            set;
        }
        #endregion
        #region Member: Decoration
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Decoration
        {
            get;
            set;
        }
        #endregion
        public  DecoratedLocation()
        {
        }
    }
    #endregion
}

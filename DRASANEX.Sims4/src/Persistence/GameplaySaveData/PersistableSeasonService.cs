/*
 * Holds five small protocol-buffer records. An adoptable sim record holds an id and a creation
 * time, and a hidden sim record holds an id and an away action. The adoption and hidden sim
 * service messages are wrappers around lists of those records. The season service record holds the
 * current season value and the season start time.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: AdoptableSimData
    public  class AdoptableSimData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<AdoptableSimData>
    {
        #region Member: AdoptableSimId
        /// <summary>
        /// AdoptableSimId is Fixed64 while HiddenSimData.SimId below is a varint, so sim ids are
        /// encoded two ways in this file.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong AdoptableSimId
        {
            get;
            set;
        }
        #endregion
        #region Member: CreationTime
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong CreationTime
        {
            get;
            set;
        }
        #endregion
        public  AdoptableSimData()
        {
        }
    }
    #endregion
    #region Class: PersistableAdoptionService
    public  class PersistableAdoptionService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableAdoptionService>
    {
        #region Member: AdoptableSimData
        /// <summary>
        /// The list uses tag 2, and the message declares no member with tag 1. The tag must stay 2
        /// for saved data to read back into this property.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public AdoptableSimData[] AdoptableSimData
        {
            get;
            set;
        }
        #endregion
        public  PersistableAdoptionService()
        {
        }
    }
    #endregion
    #region Class: HiddenSimData
    public  class HiddenSimData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<HiddenSimData>
    {
        #region Member: SimId
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }
        #endregion
        #region Member: AwayAction
        /// <summary>
        /// AwayAction is a varint 64-bit value stored next to the sim id.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong AwayAction
        {
            get;
            set;
        }
        #endregion
        public  HiddenSimData()
        {
        }
    }
    #endregion
    #region Class: PersistableHiddenSimService
    public  class PersistableHiddenSimService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableHiddenSimService>
    {
        #region Member: HiddenSimData
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public HiddenSimData[] HiddenSimData
        {
            get;
            set;
        }
        #endregion
        public  PersistableHiddenSimService()
        {
        }
    }
    #endregion
    #region Class: PersistableSeasonService
    public  class PersistableSeasonService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableSeasonService>
    {
        #region Member: CurrentSeason
        /// <summary>
        /// CurrentSeason is a plain UInt64 rather than an enum, so any number read from a save is
        /// accepted as it stands.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong CurrentSeason
        {
            get;
            set;
        }
        #endregion
        #region Member: SeasonStartTime
        /// <summary>
        /// Varint start time, zero by default.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong SeasonStartTime
        {
            get;
            set;
        }
        #endregion
        public  PersistableSeasonService()
        {
        }
    }
    #endregion
}

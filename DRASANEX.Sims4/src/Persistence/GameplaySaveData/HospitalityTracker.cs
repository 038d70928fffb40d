/*
 * Defines two protocol-buffer records. The first describes a service NPC type: preferred and fired
 * sim id lists, hired and recurring flags, start and finish times, and a user-specified data id.
 * The second pairs a bill source with an added cost. Both are plain property bags that do no
 * checking, so values are stored exactly as they are set.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: ServiceNpcRecord
    public  class ServiceNpcRecord : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ServiceNpcRecord>
    {
        #region Member: ServiceType
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ServiceType
        {
            get;
            set;
        }
        #endregion
        #region Member: PreferredSimIds
        /// <summary>
        /// Preferred and fired ids are both packed Fixed64 lists at eight bytes per id. Nothing in
        /// this class stops the same id from appearing in both lists.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] PreferredSimIds
        {
            get;
            set;
        }
        #endregion
        #region Member: FiredSimIds
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] FiredSimIds
        {
            get;
            set;
        }
        #endregion
        #region Member: Hired
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Hired
        {
            get;
            set;
        }
        #endregion
        #region Member: TimeLastStartedService
        /// <summary>
        /// The start and finish times are varint UInt64 values under tags 5 and 7, with the
        /// recurring flag at tag 6 between them. In protocol buffers the tag, not the order of
        /// properties, identifies each field.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong TimeLastStartedService
        {
            get;
            set;
        }
        #endregion
        #region Member: Recurring
        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Recurring
        {
            get;
            set;
        }
        #endregion
        #region Member: TimeLastFinishedService
        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong TimeLastFinishedService
        {
            get;
            set;
        }
        #endregion
        #region Member: UserSpecifiedDataId
        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong UserSpecifiedDataId
        {
            get;
            set;
        }
        #endregion
        public  ServiceNpcRecord()
        {
        }
    }
    #endregion
    #region Class: AdditionalBillCost
    public  class AdditionalBillCost : ProtoBuffer.Serialization.ProtoMessageBaseReduce<AdditionalBillCost>
    {
        #region Member: BillSource
        /// <summary>
        /// BillSource is a 32-bit unsigned value while Cost is 64-bit. Cost can therefore hold
        /// amounts above 4,294,967,295, which BillSource could not.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint BillSource
        {
            get;
            set;
        }
        #endregion
        #region Member: Cost
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Cost
        {
            get;
            set;
        }
        #endregion
        public  AdditionalBillCost()
        {
        }
    }
    #endregion
}

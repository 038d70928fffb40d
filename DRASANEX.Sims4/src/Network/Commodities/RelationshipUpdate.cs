using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Consts;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of RelationshipUpdate,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the RelationshipUpdate message
	/// </summary>
	public class RelationshipUpdate : ProtoMessageBaseReduce<RelationshipUpdate>
    {
 

         /// <summary>
         /// protobuf.field OptionalScore
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [DefaultValue(0)]
        public float Score { get; set; }

         /// <summary>
         /// protobuf.field RepeatedBitIds
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] BitIds { get; set; }



 

         /// <summary>
         /// protobuf.field RepeatedTrackBitIds
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] TrackBitIds { get; set; }

         /// <summary>
         /// protobuf.field RequiredActorSimId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong ActorSimId { get; set; }

         /// <summary>
         /// protobuf.field OptionalTargetSimId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TargetSimId { get; set; }

 

 

 

 

        /// <summary>
        /// Only ActorSimId is Required; every other field may be absent, leaving scalars at 0 and
        /// message fields and arrays null. Properties appear out of number order (5 before 3 and
        /// 4); only the ProtoMember numbers decide the encoding, so moving declarations is
        /// harmless, but changing a number or wire type breaks existing readers.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.UInt64,
             Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated,
             PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] HandshakeBitIds {
            get;
            set;
        }

        /// <summary>
        /// protobuf.field RepeatedTracks
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public RelationshipTrack[] Tracks { get; set; }

         /// <summary>
         /// protobuf.field RepeatedKnownTraitIds
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] KnownTraitIds { get; set; }

         /// <summary>
         /// protobuf.field OptionalTargetId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public ManagerObjectId TargetId { get; set; }

         /// <summary>
         /// protobuf.field OptionalTargetInstanceId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TargetInstanceId { get; set; }

         /// <summary>
         /// protobuf.field OptionalTargetSimSignificantOtherId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TargetSimSignificantOtherId { get; set; }

         /// <summary>
         /// protobuf.field OptionalNumTraits
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint NumTraits { get; set; }

         /// <summary>
         /// protobuf.field RepeatedKnownCareertrackIds
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] KnownCareertrackIds { get; set; }

         /// <summary>
         /// protobuf.field OptionalLastUpdateTime
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong LastUpdateTime { get; set; }

         /// <summary>
         /// protobuf.field RepeatedKnownStatIds
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] KnownStatIds { get; set; }

         /// <summary>
         /// protobuf.field OptionalTargetIconOverride
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(16, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public UI.IconInfo TargetIconOverride { get; set; }

        /// <summary>
        /// protobuf.field RepeatedBitUpdates
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(17, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public RelationshipBitUpdate[] BitUpdates { get; set; }
    }
}

using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of RelationshipTrack,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the RelationshipTrack message
	/// </summary>
	public class RelationshipTrack : ProtoMessageBaseReduce<RelationshipTrack>
    {

        /// <summary>
        /// The constructor is needed for VisibleInRelationshipPanel: it is the one field whose
        /// DefaultValue (true) differs from the language default, so without it an absent field 8
        /// would read as hidden.
        /// </summary>
        public RelationshipTrack()
        {
            // Repeats the language default to mirror DefaultValue(0).
            Delta = 0f;
            // Field numbers run 5 then 7; number 6 is not declared in this class, so a field 6 in
            // incoming data matches no property here.
            VisibleInRelationshipPanel = true;
        }

         /// <summary>
         /// protobuf.field RequiredTrackScore
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Float, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public float TrackScore { get; set; }

         /// <summary>
         /// protobuf.field RequiredTrackBitId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint TrackBitId { get; set; }

         /// <summary>
         /// protobuf.field RequiredTrackId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong TrackId { get; set; }

         /// <summary>
         /// protobuf.field RequiredTrackPopupPriority
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint TrackPopupPriority { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalChangeRate
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [DefaultValue(0)]
        public float ChangeRate { get; set; }

 

         /// <summary>
         /// protobuf.field OptionalDelta
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [DefaultValue(0)]
        public float Delta { get; set; }

         /// <summary>
         /// protobuf.field OptionalVisibleInRelationshipPanel
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool VisibleInRelationshipPanel { get; set; }
    }
}

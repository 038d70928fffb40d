/*
 * Holds the genetic part of a Sim's outfit data: an attribute byte block, a physique string, voice
 * pitch and actor, and a nested PartDataList. Every field is optional and stays null or 0 until
 * set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Sims4.Persistence.Outfits
{

    public class GeneticData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<GeneticData>
    {
        /// <summary>
        /// Written as one length-prefixed byte block. The class neither parses nor checks its
        /// contents.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] SculptsAndModsAttr { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.String)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string Physique { get; set; }

        /// <summary>
        /// Pitch is a 32-bit float, always 4 bytes.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float VoicePitch { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint VoiceActor { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PartDataList PartsList { get; set; }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

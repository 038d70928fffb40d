/*
 * Protobuf messages for genetic data. SetGeneticData holds a byte blob named SculptsAndModsAttr, a
 * physique string, a voice pitch and voice actor, and an optional PartDataListMessage. That
 * message in turn wraps a repeated list of PartData, each pairing a required part id with a body
 * type.
 */
using DRASANEX.Sims4.Network.Animation;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class PartData : ProtoMessageBaseReduce<PartData>
    {
        [ProtoMember(1, Type = ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong Id { get; set; }

        [ProtoMember(2, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint BodyType { get; set; }
    }

    /// <summary>
    /// Wrapping the parts in their own message lets a null PartsList, meaning the field is absent,
    /// be told apart from a present list with zero parts.
    /// </summary>
    public class PartDataListMessage : ProtoMessageBaseReduce<PartDataListMessage>
    {
        [ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PartData[] Parts { get; set; }
    }

    public class SetGeneticData : ProtoMessageBaseReduce<SetGeneticData>
    {
        [ProtoMember(1, Type = ValueTypes.Bytes), DefaultValue(null)]
        public byte[] SculptsAndModsAttr { get; set; }

        [ProtoMember(2, Type = ValueTypes.String), DefaultValue(null)]
        public string Physique { get; set; }

        [ProtoMember(3, Type = ValueTypes.Float), DefaultValue(0)]
        public float VoicePitch { get; set; }

        [ProtoMember(4, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint VoiceActor { get; set; }

        [ProtoMember(5, Type = ValueTypes.Message), DefaultValue(null)]
        public PartDataListMessage PartsList { get; set; }
    }
}

/*
 * Describes pelt layers as pairs of a layer id and a color value, gathered into PeltLayerDataList.
 * Both fields are optional, with 0 as the default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Sims4.Persistence.Outfits
{

    public class PeltLayerData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<PeltLayerData>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong LayerId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint Color { get; set; }
    }

    public class PeltLayerDataList : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<PeltLayerDataList>
    {
        /// <summary>
        /// Repeated messages are not packed: each layer is written with its own tag and length, and
        /// array order is kept.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PeltLayerData[] Layers { get; set; }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

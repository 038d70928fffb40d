/*
 * Records the beds of one zone: how many there are, whether a double or child bed is present, and
 * a count of other sleeping spots. GameplayZoneData holds one in field 8.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{

    public class ZoneBedInfoData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ZoneBedInfoData>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint NumBeds { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool DoubleBedExist { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool KidBedExist { get; set; }

        /// <summary>
        /// Both counts are unsigned varints, so neither can be negative; a count up to 127 fits in
        /// one byte.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint AlternativeSleepingSpots { get; set; }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

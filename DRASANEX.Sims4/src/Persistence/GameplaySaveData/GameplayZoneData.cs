#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{

    /// <summary>
    /// Top-level zone record. Its nested messages (situations, venue, bed info, the four trackers,
    /// ensembles, hidden sims) are plain references that stay null until assigned, so readers must
    /// check each one before use.
    /// </summary>
    public class GameplayZoneData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<GameplayZoneData>
    {
        /// <summary>
        /// System.ComponentModel.DefaultValue only describes a default and never assigns it, so the
        /// constructor sets CurfewSetting itself. Without this line a new instance would hold 0,
        /// which disagrees with the -1 declared on field 15.
        /// </summary>
        public GameplayZoneData() { CurfewSetting = -1; } // [DefaultValue]
        /// <summary>
        /// UInt64 is a varint carrying 7 value bits per byte. A game time of 300 takes 2 bytes, and
        /// the largest 64-bit value takes 10.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong GameTime { get; set; }

        /// <summary>
        /// Unsigned varint, so the property cannot hold a negative mode; values 0 to 127 fit in one
        /// byte.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint ClockSpeedMode { get; set; }

        /// <summary>
        /// Message-typed fields are written as a length-prefixed nested message when set. The type
        /// comes from the SituationPersistence namespace, not this one.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SituationPersistence.AllSituationData SituationsData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VenueData VenueData { get; set; }

        /// <summary>
        /// Identifiers in this class use Fixed64, which always takes exactly 8 bytes. A varint
        /// would need 9 bytes for ids at or above 2^56 and 10 at or above 2^63, so large ids never
        /// grow past 8 bytes here.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong ActiveHouseholdIdOnSave { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong LotOwnerHouseholdIdOnSave { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong VenueTypeIdOnSave { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZoneBedInfoData BedInfoData { get; set; }

        /// <summary>
        /// The commodity, statistic, skill and ranked-statistic trackers (fields 9, 10, 11 and 14)
        /// are separate optional messages drawn from two namespaces. Each may be null on its own.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.Persistence.PersistableCommodityTracker CommodityTracker { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.Persistence.PersistableStatisticsTracker StatisticsTracker { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableSkillTracker SkillTracker { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong ActiveTravelGroupIdOnSave { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EnsembleServiceData EnsembleServiceData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableRankedStatisticTracker RankedStatisticTracker { get; set; }

        /// <summary>
        /// Signed Int32 on the wire: a negative value such as the default -1 is sign-extended to 64
        /// bits and encoded as a 10-byte varint, while 0 to 127 take one byte.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int CurfewSetting { get; set; }

        /// <summary>
        /// Field 16 is the highest tag in use in this class. A new field needs a new number,
        /// because reusing a tag would make existing saved bytes decode into the wrong property.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(16, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HiddenSimServiceData HiddenSimServiceData { get; set; }
    }

    /// <summary>
    /// Element type of the repeated field 21 of GameplayHouseholdData; one entry per unpaid bill
    /// record.
    /// </summary>
    public class LotUnpaidBillData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<LotUnpaidBillData>
    {
        /// <summary>
        /// Unsigned, so a negative bill amount cannot be represented. ZoneId and SituationId below
        /// use the 8-byte Fixed64 form.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint MoneyAmount { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong ZoneId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong SituationId { get; set; }

        /// <summary>
        /// Packed: all ids go under one tag with a single length prefix. Three ids encode as 1 tag
        /// byte, 1 length byte (24) and 24 data bytes, 26 bytes in all, against 27 if each carried
        /// its own tag. There is no DefaultValue, so a new instance holds null rather than an empty
        /// array.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] SimIdsOnLot { get; set; }
    }

    /// <summary>
    /// Referenced from field 27 of GameplayHouseholdData. Completed milestones and objectives are
    /// packed lists of unsigned 32-bit values, and nothing here stops the same value appearing
    /// twice.
    /// </summary>
    public class HouseholdMilestoneDataTracker : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<HouseholdMilestoneDataTracker>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] MilestonesCompleted { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] ObjectivesCompleted { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.EventDataObject Data { get; set; }
    }

    /// <summary>
    /// One element of HolidayTracker.Holidays.
    /// </summary>
    public class Holiday : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<Holiday>
    {
        /// <summary>
        /// Required label: in Protocol Buffers a required field is written even when it is 0, and a
        /// message decoded without it is incomplete. It carries no DefaultValue attribute.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong HolidayType { get; set; }

        /// <summary>
        /// Protocol Buffers strings are UTF-8 on the wire; null means no name was set.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.String)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string Name { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Icon { get; set; }

        /// <summary>
        /// The two time-off flags are varint bools of 0 or 1, one byte each when written.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool TimeOffForWork { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool TimeOffForSchool { get; set; }

        /// <summary>
        /// Packed Fixed64 list: each tradition id costs exactly 8 bytes inside one length-delimited
        /// block, so five traditions occupy 40 data bytes.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Traditions { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong LotDecorationPreset { get; set; }
    }

    /// <summary>
    /// Referenced from field 30 of GameplayHouseholdData. Holidays and situation seeds are repeated
    /// messages, which Protocol Buffers never packs, so each element carries its own tag and
    /// length.
    /// </summary>
    public class HolidayTracker : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<HolidayTracker>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public Holiday[] Holidays { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SituationPersistence.SituationSeedData[] Situations { get; set; }

        /// <summary>
        /// Holiday types are Fixed64 ids, each paired with a time written as a varint UInt64.
        /// Fields 3 and 4 form one pair and fields 5 and 6 another. Nothing in the class links the
        /// two halves of a pair, so either can be set or left at 0 on its own.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong SituationHolidayType { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong SituationHolidayTime { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong CancelledHolidayType { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong CancelledHolidayTime { get; set; }
    }

    /// <summary>
    /// Top-level household record. Most classes in this file hang off it: unpaid bills (21), earned
    /// medals (14), collections (11), retail data (18), milestones (27) and holidays (30).
    /// </summary>
    public class GameplayHouseholdData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<GameplayHouseholdData>
    {
        /// <summary>
        /// As with CurfewSetting, DefaultValue(true) on field 16 assigns nothing. The constructor
        /// therefore sets SituationScoringEnabled to true; a bare bool would otherwise start false.
        /// </summary>
        public GameplayHouseholdData() { SituationScoringEnabled = true; }
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool CheatsEnabled { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint OwnedObjectCount { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public ServiceNpcRecord[] ServiceNpcRecords { get; set; }

        /// <summary>
        /// Packed list of unsigned 32-bit codes, written one varint per element inside a single
        /// block.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] DelinquentUtilities { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool CanDeliverBill { get; set; }

        /// <summary>
        /// The amount owed, the three timers below and BillableHouseholdValue are unsigned varints.
        /// They cannot go negative, and 0 is their declared default.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong CurrentPaymentOwed { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong BillTimer { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong ShutoffTimer { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong WarningTimer { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public AdditionalBillCost[] AdditionalBillCosts { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public CollectionData[] CollectionData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool PutBillInHiddenInventory { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong BillableHouseholdValue { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public SituationEarnedMedals[] HighestEarnedSituationMedals { get; set; }

        /// <summary>
        /// Two unlock fields exist side by side: a packed UInt64 list here and a ResourceKeyList
        /// message at field 17. They use different tags and are encoded independently.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] BuildBuyUnlocks { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(16, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool SituationScoringEnabled { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(17, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKeyList BuildBuyUnlockList { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(18, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public RetailData[] RetailData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(19, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public BucksData[] BucksData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(20, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint AdditionalEmployeeSlots { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(21, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public LotUnpaidBillData[] LotUnpaidBillData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(22, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong HomeWorldId { get; set; }

        /// <summary>
        /// Zone ids here are Fixed64, while HomeWorldId above is a varint UInt64. Changing the wire
        /// type of an existing tag would stop saved data from reading back, so each must stay as
        /// declared.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(23, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong LastPlayedHomeZoneId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(24, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong HomeZoneMoveInTicks { get; set; }

        /// <summary>
        /// Packed Fixed64 Sim ids; a new instance holds null until assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(25, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] AlwaysWelcomedSimIds { get; set; }

        /// <summary>
        /// Tag 27 follows 25 directly. Fields are matched by number rather than position, so the
        /// gap does not affect decoding.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(27, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HouseholdMilestoneDataTracker HouseholdMilestoneTracker { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(28, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MissingPetTrackerData MissingPetTrackerData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(29, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LaundryData LaundryData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(30, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HolidayTracker HolidayTracker { get; set; }
    }

    /// <summary>
    /// Element of GameplayHouseholdData.HighestEarnedSituationMedals: a situation id (Fixed64) with
    /// a medal value as an unsigned varint. The array itself does not stop two entries from sharing
    /// one SituationId.
    /// </summary>
    public class SituationEarnedMedals : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<SituationEarnedMedals>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong SituationId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint Medal { get; set; }
    }

    /// <summary>
    /// Both ids are Required and written as varint UInt64 even when 0. New, Quality and IconInfo
    /// are optional.
    /// </summary>
    public class CollectionData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<CollectionData>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong CollectibleDefId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong CollectionId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool New { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint Quality { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.UI.IconInfo IconInfo { get; set; }
    }

    /// <summary>
    /// One element of GameplayHouseholdData.RetailData, each carrying its own RetailZoneId. Nothing
    /// here enforces a single entry per zone.
    /// </summary>
    public class RetailData : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailData>
    {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong RetailZoneId { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] EmployeeIds { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsOpen { get; set; }

        /// <summary>
        /// Float is a 32-bit fixed field, taking 4 bytes on the wire whatever its value.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float Markup { get; set; }

        /// <summary>
        /// Funds and the three daily totals below are signed Int32. A negative value such as -50
        /// takes 10 bytes as a varint, while 0 to 127 take one.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Funds { get; set; }

        /// <summary>
        /// Male and female uniforms are separate optional MannequinSimData messages; either can be
        /// null without the other.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData EmployeeUniformDataMale { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData EmployeeUniformDataFemale { get; set; }

        /// <summary>
        /// Repeated nested messages, each written with its own tag and length; the element type is
        /// declared inside this class.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public RetailData.RetailDataPayroll[] EmployeePayroll { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong OpenTime { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool GrandOpening { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public RetailData.RetailFundsCategoryEntry[] FundsCategoryTrackerData { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int DailyRevenue { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int DailyItemsSold { get; set; }

        [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int DailyEmployeeWages { get; set; }

        /// <summary>
        /// Payroll for one employee: the Sim id, a clock-in time as a varint, and a list of entries
        /// that each pair a career level with hours worked.
        /// </summary>
        public class RetailDataPayroll : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailDataPayroll>
        {
            [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
            [global::System.ComponentModel.DefaultValue(0)]
            public ulong SimId { get; set; }

            [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
            [global::System.ComponentModel.DefaultValue(0)]
            public ulong ClockInTime { get; set; }

            [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
            public RetailDataPayroll.RetailDataPayrollEntry[] PayrollData { get; set; }

            public class RetailDataPayrollEntry : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailDataPayrollEntry>
            {
                [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
                [global::System.ComponentModel.DefaultValue(0)]
                public ulong CareerLevelGuid { get; set; }

                /// <summary>
                /// Double is a 64-bit fixed field that always takes 8 bytes. Fractional hours such
                /// as 7.5 are stored exactly.
                /// </summary>
                [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Double)]
                [global::System.ComponentModel.DefaultValue(0)]
                public double HoursWorked { get; set; }
            }

        }

        /// <summary>
        /// Funds split by category: an unsigned category code with a signed amount, so an entry can
        /// record a negative sum.
        /// </summary>
        public class RetailFundsCategoryEntry : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailFundsCategoryEntry>
        {
            [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
            [global::System.ComponentModel.DefaultValue(0)]
            public uint FundsCategory { get; set; }

            [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
            [global::System.ComponentModel.DefaultValue(0)]
            public int Amount { get; set; }
        }

    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

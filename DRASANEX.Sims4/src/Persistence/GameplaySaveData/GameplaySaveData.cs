/*
 * Declares the protobuf message classes that make up a gameplay save. GameplaySaveSlotData gathers
 * per-slot state under numbered fields, many of them nested service messages such as the
 * decoration, holiday, style and rabbit hole containers declared here. GameplayAccountData holds
 * an AccountEventDataTracker, GameplayOptions, notifications and cheat flags. Every class derives
 * from ProtoMessageBaseReduce of itself and holds only auto-properties, nested enums and
 * constructors, with each ProtoMemberAttribute giving the member's wire field number, encoding and
 * label. DefaultValueAttribute only records metadata, so GameplayOptions, whose defaults differ
 * from the CLR zero values, assigns them again in its constructor.
 */
using System.ComponentModel;
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    /// <summary>
    /// Pairs a Holiday value with a DecorationPreset value, both varint-encoded uint64 fields;
    /// instances are listed in PersistableLotDecorationService.HolidayPreferences.
    /// </summary>
    public class HolidayDecorationSetting : ProtoMessageBaseReduce<HolidayDecorationSetting>
    {

        /// <summary>
        /// The attribute records an int 0 and only documents the default; a new instance reads 0
        /// here because that is the CLR default for ulong, not because of the attribute.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong Holiday
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong DecorationPreset
        {
            get;
            set;
        }


        public HolidayDecorationSetting()
        {
        }
    }

    /// <summary>
    /// Associates a WorldId with a SetDecorations value, both varint uint64; an instance left
    /// untouched has both at 0 and is listed in
    /// PersistableLotDecorationService.WorldDecorationsSet.
    /// </summary>
    public class WorldDecorationSetting : ProtoMessageBaseReduce<WorldDecorationSetting>
    {

        [ProtoMemberAttribute(1, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong WorldId
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong SetDecorations
        {
            get;
            set;
        }


        public WorldDecorationSetting()
        {
        }
    }

    /// <summary>
    /// Container with three independent repeated lists: per-lot settings (LotDecorationSetting),
    /// holiday preferences and per-world settings. None of the arrays is initialized, so a freshly
    /// constructed instance holds null in each, and code that reads them must check for null before
    /// iterating.
    /// </summary>
    public class PersistableLotDecorationService : ProtoMessageBaseReduce<PersistableLotDecorationService>
    {

        /// <summary>
        /// Each element is written as its own length-delimited entry under tag 1, so the order of
        /// the array is the order on the wire.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public LotDecorationSetting[] LotDecorations
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public HolidayDecorationSetting[] HolidayPreferences
        {
            get;
            set;
        }

        [ProtoMemberAttribute(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public WorldDecorationSetting[] WorldDecorationsSet
        {
            get;
            set;
        }


        public PersistableLotDecorationService()
        {
        }
    }

    /// <summary>
    /// Places one holiday, keyed by HolidayId, at a Day within a Season. All three fields carry the
    /// Required label and no DefaultValueAttribute, so a message that conforms to this schema
    /// always includes them, unlike the optional fields elsewhere in this file.
    /// </summary>
    public class HolidayTimeData : ProtoMessageBaseReduce<HolidayTimeData>
    {

        /// <summary>
        /// Fixed64 always takes eight bytes regardless of magnitude; switching this member to
        /// UInt64 would change its wire type, and data written with the old encoding under tag 1
        /// would no longer match.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong HolidayId
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Day
        {
            get;
            set;
        }

        [ProtoMemberAttribute(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Season
        {
            get;
            set;
        }


        public HolidayTimeData()
        {
        }
    }

    /// <summary>
    /// Groups HolidayTimeData entries under a required SeasonLength; PersistableHolidayService can
    /// hold several of these in its Calendars array.
    /// </summary>
    public class HolidayCalendar : ProtoMessageBaseReduce<HolidayCalendar>
    {

        [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint SeasonLength
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public HolidayTimeData[] Holidays
        {
            get;
            set;
        }


        public HolidayCalendar()
        {
        }
    }

    /// <summary>
    /// Holds Holiday messages alongside HolidayCalendar messages in two separate arrays; both start
    /// as null on a new instance.
    /// </summary>
    public class PersistableHolidayService : ProtoMessageBaseReduce<PersistableHolidayService>
    {

        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Holiday[] Holidays
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public HolidayCalendar[] Calendars
        {
            get;
            set;
        }


        public PersistableHolidayService()
        {
        }
    }

    /// <summary>
    /// Wraps a single MannequinSimData from SimObjectAttributes so that PersistableStyleService can
    /// keep a repeated list of them.
    /// </summary>
    public class StyleOutfitInfo : ProtoMessageBaseReduce<StyleOutfitInfo>
    {

        /// <summary>
        /// Casting null to the property's type records a typed null default; an unset nested
        /// message therefore reads as null and must be checked before use.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Message)]
        [DefaultValueAttribute((SimObjectAttributes.MannequinSimData)null)]
        public SimObjectAttributes.MannequinSimData OutfitInfoData
        {
            get;
            set;
        }


        public StyleOutfitInfo()
        {
        }
    }

    /// <summary>
    /// Holds only the repeated OutfitInfos list, each entry a StyleOutfitInfo wrapper; the array is
    /// null until assigned.
    /// </summary>
    public class PersistableStyleService : ProtoMessageBaseReduce<PersistableStyleService>
    {

        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public StyleOutfitInfo[] OutfitInfos
        {
            get;
            set;
        }


        public PersistableStyleService()
        {
        }
    }

    /// <summary>
    /// Ties a SimId to a RabbitHoleId and a TimeRemaining value; all three default to 0, and SimId
    /// alone uses fixed-width encoding.
    /// </summary>
    public class RabbitHoleData : ProtoMessageBaseReduce<RabbitHoleData>
    {

        /// <summary>
        /// Fixed64 here matches the other id-like members in this file, such as
        /// GameplayCameraData.TargetId and HouseholdId; keep the wire type unchanged or previously
        /// written values under tag 1 will not match.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong SimId
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong RabbitHoleId
        {
            get;
            set;
        }

        /// <summary>
        /// Unsigned, so it cannot hold a negative remainder; this class fixes no unit for the
        /// value.
        /// </summary>
        [ProtoMemberAttribute(3, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong TimeRemaining
        {
            get;
            set;
        }


        public RabbitHoleData()
        {
        }
    }

    /// <summary>
    /// Repeated list of RabbitHoleData, reached through GameplaySaveSlotData field 22.
    /// </summary>
    public class PersistableRabbitHoleService : ProtoMessageBaseReduce<PersistableRabbitHoleService>
    {

        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RabbitHoleData[] RabbitHoles
        {
            get;
            set;
        }


        public PersistableRabbitHoleService()
        {
        }
    }

    /// <summary>
    /// Top-level per-slot message. Field 1 is a varint time value, fields 4 and 6 are flags, field
    /// 5 a fixed-width seed, field 12 a packed id list, and the remaining fields are nested
    /// messages that default to null. A slot whose data lacks a given service leaves that property
    /// null, so every reader must handle each nested message being absent.
    /// </summary>
    public class GameplaySaveSlotData : ProtoMessageBaseReduce<GameplaySaveSlotData>
    {

        /// <summary>
        /// Both assignments restate the false defaults already declared by DefaultValueAttribute
        /// and already given by the CLR, so a new slot starts with every scalar at 0 or false and
        /// every nested message and array null.
        /// </summary>
        public GameplaySaveSlotData()
        {
            IsPhoneSilenced = false;
            EnableAutogenerationSameSexPreference = false;
        }

        [ProtoMemberAttribute(1, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong WorldGameTime
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValueAttribute((SituationPersistence.SituationSeedData)null)]
        public SituationPersistence.SituationSeedData TravelSituationSeed
        {
            get;
            set;
        }

        [ProtoMemberAttribute(3, ValueTypes.Message)]
        [DefaultValueAttribute((GameplayCameraData)null)]
        public GameplayCameraData CameraData
        {
            get;
            set;
        }

        [ProtoMemberAttribute(4, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool IsPhoneSilenced
        {
            get;
            set;
        }

        /// <summary>
        /// As Fixed64 the seed always costs eight bytes; a varint would need up to ten bytes for
        /// values using the high bits.
        /// </summary>
        [ProtoMemberAttribute(5, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong CareerChoicesSeed
        {
            get;
            set;
        }

        [ProtoMemberAttribute(6, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool EnableAutogenerationSameSexPreference
        {
            get;
            set;
        }

        [ProtoMemberAttribute(7, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableClubService)null)]
        public PersistableClubService ClubService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(8, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableDramaScheduleService)null)]
        public PersistableDramaScheduleService DramaScheduleService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(9, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableRelgraphService)null)]
        public PersistableRelgraphService RelgraphService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(10, ValueTypes.Message)]
        [DefaultValueAttribute((Network.Business.BusinessServiceData)null)]
        public Network.Business.BusinessServiceData BusinessServiceData
        {
            get;
            set;
        }

        [ProtoMemberAttribute(11, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableCallToActionService)null)]
        public PersistableCallToActionService CallToActionService
        {
            get;
            set;
        }

        /// <summary>
        /// Packed repeated fixed64: the whole array goes out as one length-delimited record holding
        /// eight bytes per value, so three ids occupy 24 payload bytes after the tag and length.
        /// The property is null until assigned.
        /// </summary>
        [ProtoMemberAttribute(12, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] OnceOnlyDramaNodes
        {
            get;
            set;
        }

        [ProtoMemberAttribute(13, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableRelationshipService)null)]
        public PersistableRelationshipService RelationshipService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(14, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableAdoptionService)null)]
        public PersistableAdoptionService AdoptionService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(15, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableHiddenSimService)null)]
        public PersistableHiddenSimService HiddenSimService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(16, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableSeasonService)null)]
        public PersistableSeasonService SeasonService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(17, ValueTypes.Message)]
        [DefaultValueAttribute((Network.WeatherSeasons.PersistableWeatherService)null)]
        public Network.WeatherSeasons.PersistableWeatherService WeatherService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(18, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableLotDecorationService)null)]
        public PersistableLotDecorationService LotDecorationService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(19, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableHolidayService)null)]
        public PersistableHolidayService HolidayService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(20, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableStyleService)null)]
        public PersistableStyleService StyleService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(21, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableTrendService)null)]
        public PersistableTrendService TrendService
        {
            get;
            set;
        }

        [ProtoMemberAttribute(22, ValueTypes.Message)]
        [DefaultValueAttribute((PersistableRabbitHoleService)null)]
        public PersistableRabbitHoleService RabbitHoleService
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Carries the relgraph as an opaque byte array; this class does not interpret the contents,
    /// and null is the declared default.
    /// </summary>
    public class PersistableRelgraphService : ProtoMessageBaseReduce<PersistableRelgraphService>
    {

        [ProtoMemberAttribute(1, ValueTypes.Bytes)]
        [DefaultValueAttribute((byte[])null)]
        public byte[] RelgraphData
        {
            get;
            set;
        }


        public PersistableRelgraphService()
        {
        }
    }

    /// <summary>
    /// Stores a camera target as an id and as an optional Vector3 position, plus an optional camera
    /// position, a FollowMode flag and zone and household ids, each id encoded as Fixed64.
    /// </summary>
    public class GameplayCameraData : ProtoMessageBaseReduce<GameplayCameraData>
    {

        [ProtoMemberAttribute(1, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong TargetId
        {
            get;
            set;
        }

        /// <summary>
        /// Both positions are nested messages defaulting to null, so a reader must check for null
        /// before using the coordinates.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValueAttribute((Network.Math.Vector3)null)]
        public Network.Math.Vector3 TargetPosition
        {
            get;
            set;
        }

        [ProtoMemberAttribute(3, ValueTypes.Message)]
        [DefaultValueAttribute((Network.Math.Vector3)null)]
        public Network.Math.Vector3 CameraPosition
        {
            get;
            set;
        }

        [ProtoMemberAttribute(4, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool FollowMode
        {
            get;
            set;
        }

        [ProtoMemberAttribute(5, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong ZoneId
        {
            get;
            set;
        }

        [ProtoMemberAttribute(6, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong HouseholdId
        {
            get;
            set;
        }


        public GameplayCameraData()
        {
        }
    }

    /// <summary>
    /// Holds only the NpcPopulationState enum, stored as field 1.
    /// </summary>
    public class GameplayNeighborhoodData : ProtoMessageBaseReduce<GameplayNeighborhoodData>
    {

        /// <summary>
        /// These numbers are what goes on the wire for ValueTypes.Enum, so they must stay fixed; a
        /// new state needs a new number rather than a renumbering of the existing ones.
        /// </summary>
        public enum GameplayNeighborhoodDataNpcPopulationState
        {
            NotStarted = 0,
            Started = 1,
            DialogDisplayed = 2,
            Completed = 3,
        }

        /// <summary>
        /// NotStarted is 0, so this assignment agrees with both the CLR default and the
        /// DefaultValueAttribute below.
        /// </summary>
        public GameplayNeighborhoodData()
        {
            NpcPopulationState = GameplayNeighborhoodDataNpcPopulationState.NotStarted;
        }

        [ProtoMemberAttribute(1, ValueTypes.Enum)]
        [DefaultValueAttribute(GameplayNeighborhoodDataNpcPopulationState.NotStarted)]
        public GameplayNeighborhoodDataNpcPopulationState NpcPopulationState
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds achievement tracking, gameplay options, stored UI dialog notifications and two cheat
    /// flags. No constructor is declared, so the implicit one leaves both bools false and the
    /// messages and the array null.
    /// </summary>
    public class GameplayAccountData : ProtoMessageBaseReduce<GameplayAccountData>
    {

        [ProtoMemberAttribute(1, ValueTypes.Message)]
        [DefaultValueAttribute((AccountEventDataTracker)null)]
        public AccountEventDataTracker AchievementData
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValueAttribute((GameplayOptions)null)]
        public GameplayOptions GameplayOptions
        {
            get;
            set;
        }

        /// <summary>
        /// Field numbers, not declaration order, identify members on the wire; this one is 8
        /// although it follows field 2, and changing any number would make previously written
        /// values land on a different member or be skipped.
        /// </summary>
        [ProtoMemberAttribute(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Network.Dialog.UiDialogMessage[] GameNotification
        {
            get;
            set;
        }

        [ProtoMemberAttribute(9, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool CheatsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This class does not tie CheatsEverEnabled to CheatsEnabled; the two are stored
        /// independently as fields 10 and 9.
        /// </summary>
        [ProtoMemberAttribute(10, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool CheatsEverEnabled
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Two packed uint32 lists plus an EventDataObject. Packed varints cost one to five bytes each:
    /// values 1 and 300 take one and two bytes, three payload bytes in all. Both arrays and Data
    /// are null on a new instance.
    /// </summary>
    public class AccountEventDataTracker : ProtoMessageBaseReduce<AccountEventDataTracker>
    {

        [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] MilestonesCompleted
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] ObjectivesCompleted
        {
            get;
            set;
        }

        [ProtoMemberAttribute(3, ValueTypes.Message)]
        [DefaultValueAttribute((SimObjectAttributes.EventDataObject)null)]
        public SimObjectAttributes.EventDataObject Data
        {
            get;
            set;
        }


        public AccountEventDataTracker()
        {
        }
    }

    /// <summary>
    /// Option values with six nested enums. The constructor is required because
    /// DefaultValueAttribute only annotates: without it AutonomyLevel would start at Off (0),
    /// SimLifeSpan at Short, AllowAging at Disabled and MaxPlayerPopulation at 0 rather than 50,
    /// none of which are the declared defaults.
    /// </summary>
    public class GameplayOptions : ProtoMessageBaseReduce<GameplayOptions>
    {

        /// <summary>
        /// Undefined has the largest number, 4, so any ordering by numeric value places it after
        /// Full.
        /// </summary>
        public enum GameplayOptionsAutonomyLevel
        {
            Off = 0,
            Limited = 1,
            Medium = 2,
            Full = 3,
            Undefined = 4,
        }

        public enum GameplayOptionsSimLifeSpan
        {
            Short = 0,
            Normal = 1,
            Long = 2,
        }

        public enum GameplayOptionsSeasonLength
        {
            NormalSeason = 0,
            LongSeason = 1,
            VeryLongSeason = 2,
        }

        /// <summary>
        /// Used by both RainOptions and SnowOptions, so changing these numbers changes the meaning
        /// of both fields' stored values.
        /// </summary>
        public enum WeatherOption
        {
            WeatherEnabled = 0,
            DisableStorms = 1,
            WeatherDisabled = 2,
        }

        public enum SimAgeEnabled
        {
            Disabled = 0,
            Enabled = 1,
            ForActiveFamily = 2,
        }

        /// <summary>
        /// Summer is 0, so InitialSeason needs no constructor assignment: its
        /// DefaultValueAttribute(0) and the CLR default both give Summer.
        /// </summary>
        public enum SeasonType
        {
            Summer = 0,
            Fall = 1,
            Winter = 2,
            Spring = 3,
        }

        /// <summary>
        /// Each assignment mirrors the DefaultValueAttribute on the same property; when changing a
        /// default, update both, since the attribute alone does not change what a new instance
        /// holds. ResetLessons and StartAllSimsOptedOutOfFame are set to false, their CLR default,
        /// and InitialSeason is left out and stays Summer.
        /// </summary>
        public GameplayOptions()
        {
            AutonomyLevel = GameplayOptionsAutonomyLevel.Full;
            SelectedSimAutonomyEnabled = true;
            SimLifeSpan = GameplayOptionsSimLifeSpan.Normal;
            AgingEnabled = true;
            LessonsEnabled = true;
            TutorialSituationEnabled = true;
            ResetLessons = false;
            AllowAging = SimAgeEnabled.Enabled;
            UnplayedAgingEnabled = true;
            NpcPopulationEnabled = true;
            // Matches DefaultValueAttribute(50); the type is uint, so the value cannot be
            // negative, and this class sets no upper bound.
            MaxPlayerPopulation = 50;
            SeasonLength = GameplayOptionsSeasonLength.NormalSeason;
            RainOptions = WeatherOption.WeatherEnabled;
            SnowOptions = WeatherOption.WeatherEnabled;
            TemperatureEffectsEnabled = true;
            StartAllSimsOptedOutOfFame = false;
        }

        [ProtoMemberAttribute(1, ValueTypes.Enum)]
        [DefaultValueAttribute(GameplayOptionsAutonomyLevel.Full)]
        public GameplayOptionsAutonomyLevel AutonomyLevel
        {
            get;
            set;
        }

        [ProtoMemberAttribute(2, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool SelectedSimAutonomyEnabled
        {
            get;
            set;
        }

        [ProtoMemberAttribute(3, ValueTypes.Enum)]
        [DefaultValueAttribute(GameplayOptionsSimLifeSpan.Normal)]
        public GameplayOptionsSimLifeSpan SimLifeSpan
        {
            get;
            set;
        }

        [ProtoMemberAttribute(4, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool AgingEnabled
        {
            get;
            set;
        }

        [ProtoMemberAttribute(5, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool LessonsEnabled
        {
            get;
            set;
        }

        [ProtoMemberAttribute(6, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool TutorialSituationEnabled
        {
            get;
            set;
        }

        [ProtoMemberAttribute(7, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool ResetLessons
        {
            get;
            set;
        }

        [ProtoMemberAttribute(8, ValueTypes.Enum)]
        [DefaultValueAttribute(SimAgeEnabled.Enabled)]
        public SimAgeEnabled AllowAging
        {
            get;
            set;
        }

        [ProtoMemberAttribute(9, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool UnplayedAgingEnabled
        {
            get;
            set;
        }

        [ProtoMemberAttribute(10, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool NpcPopulationEnabled
        {
            get;
            set;
        }

        [ProtoMemberAttribute(11, ValueTypes.UInt32)]
        [DefaultValueAttribute(50)]
        public uint MaxPlayerPopulation
        {
            get;
            set;
        }

        [ProtoMemberAttribute(12, ValueTypes.Enum)]
        [DefaultValueAttribute(GameplayOptionsSeasonLength.NormalSeason)]
        public GameplayOptionsSeasonLength SeasonLength
        {
            get;
            set;
        }

        [ProtoMemberAttribute(13, ValueTypes.Enum)]
        [DefaultValueAttribute(WeatherOption.WeatherEnabled)]
        public WeatherOption RainOptions
        {
            get;
            set;
        }

        [ProtoMemberAttribute(14, ValueTypes.Enum)]
        [DefaultValueAttribute(WeatherOption.WeatherEnabled)]
        public WeatherOption SnowOptions
        {
            get;
            set;
        }

        [ProtoMemberAttribute(15, ValueTypes.Bool)]
        [DefaultValueAttribute(true)]
        public bool TemperatureEffectsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The default is given as the int 0 rather than a named constant as on the other enum
        /// members; 0 corresponds to SeasonType.Summer.
        /// </summary>
        [ProtoMemberAttribute(16, ValueTypes.Enum)]
        [DefaultValueAttribute(0)]
        public SeasonType InitialSeason
        {
            get;
            set;
        }

        /// <summary>
        /// False is also the CLR default; the constructor assigns it anyway to keep every default
        /// visible in one place.
        /// </summary>
        [ProtoMemberAttribute(17, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool StartAllSimsOptedOutOfFame
        {
            get;
            set;
        }
    }
}

/*
 * Describes saved club state as protocol-buffer messages. The service record holds a seeded flag,
 * a club count and a repeated list of Club messages. Each Club holds its identity, leader and
 * member ids, look, criteria and rules, uniforms, hangout choice and its own BucksData list. Sim
 * ids for the leader and members use Fixed64, which is always eight bytes, while ClubId is a
 * varint. The two nested enums are stored by their integer values, so those numbers are part of
 * the saved format.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    #region Class: PersistableClubService
    public  class PersistableClubService : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableClubService>
    {
        public  PersistableClubService()
        {
            // Sets ClubCount to zero, the same value C# gives an unset uint and the value its
            // DefaultValue attribute names.
            ClubCount = 0U;
        }
        #region Member: HasSeededClubs
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool HasSeededClubs
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubCount
        /// <summary>
        /// ClubCount is a separate number from Clubs.Length. Nothing in this class keeps the two
        /// equal, so code that changes Clubs has to update it.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint ClubCount
        {
            get;
            set;
        }
        #endregion
        #region Member: Clubs
        /// <summary>
        /// Holds the club messages themselves. The constructor leaves this array null until it is
        /// assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public Club[] Clubs
        {
            get;
            set;
        }
        #endregion
    }
    #endregion
    #region Class: Club
    public  class Club : ProtoBuffer.Serialization.ProtoMessageBaseReduce<Club>
    {
        #region Member: ClubId
        /// <summary>
        /// Marked Required, which the protocol-buffer standard treats as a field every serialized
        /// Club must contain. A club needs an id before it is saved.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong ClubId
        {
            get;
            set;
        }
        #endregion
        #region Member: Name
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue(null)]
        public string Name
        {
            get;
            set;
        }
        #endregion
        #region Member: Icon
        /// <summary>
        /// Icon, VenueType and ClubSeed all use the ResourceKey message type, and each stays null
        /// unless it is set.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Icon
        {
            get;
            set;
        }
        #endregion
        #region Member: Description
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue(null)]
        public string Description
        {
            get;
            set;
        }
        #endregion
        #region Member: InviteOnly
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool InviteOnly
        {
            get;
            set;
        }
        #endregion
        #region Member: Leader
        /// <summary>
        /// Leader is required like ClubId but uses Fixed64, so it always takes eight bytes whatever
        /// its value. Switching it to UInt64 would change its wire type and break reading data
        /// saved with this layout.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong Leader
        {
            get;
            set;
        }
        #endregion
        #region Member: Members
        /// <summary>
        /// Packed repeated Fixed64 puts all member ids into one length-delimited record at eight
        /// bytes per id. For example, ten members take 80 bytes of payload plus the tag and length.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Members
        {
            get;
            set;
        }
        #endregion
        #region Member: VenueType
        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey VenueType
        {
            get;
            set;
        }
        #endregion
        #region Member: MembershipCriteria
        /// <summary>
        /// Criteria and conduct rules are lists of messages from the Network.Clubs namespace. Each
        /// element is written as its own field-9 or field-10 record.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Clubs.ClubCriteria[] MembershipCriteria
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubRules
        [ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Clubs.ClubConductRule[] ClubRules
        {
            get;
            set;
        }
        #endregion
        #region Member: AssociatedColor
        [ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint AssociatedColor
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubSeed
        [ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey ClubSeed
        {
            get;
            set;
        }
        #endregion
        #region Member: BucksData
        /// <summary>
        /// Each club carries its own list of BucksData records, the message from BucksData.cs,
        /// nested under tag 13.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public BucksData[] BucksData
        {
            get;
            set;
        }
        #endregion
        #region Member: AssociatedStyle
        [ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint AssociatedStyle
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubUniformAdultMale
        /// <summary>
        /// The four uniform slots are separate optional MannequinSimData messages, one for each age
        /// and sex pairing in the property names, and any of them may be null.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(15, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformAdultMale
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubUniformChildMale
        [ProtoBuffer.Serialization.ProtoMember(16, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformChildMale
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubUniformAdultFemale
        [ProtoBuffer.Serialization.ProtoMember(17, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformAdultFemale
        {
            get;
            set;
        }
        #endregion
        #region Member: ClubUniformChildFemale
        [ProtoBuffer.Serialization.ProtoMember(18, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformChildFemale
        {
            get;
            set;
        }
        #endregion
        #region Member: OutfitSetting
        /// <summary>
        /// Stored as the enum's integer value; the DefaultValue of 0 corresponds to NoOutfit.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(19, ProtoBuffer.Serialization.ValueTypes.Enum)]
        [System.ComponentModel.DefaultValue(0)]
        public ClubOutfitSetting OutfitSetting
        {
            get;
            set;
        }
        #endregion
        #region Member: MemberCap
        [ProtoBuffer.Serialization.ProtoMember(20, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint MemberCap
        {
            get;
            set;
        }
        #endregion
        #region Member: RecentMembers
        /// <summary>
        /// Same packed Fixed64 layout as Members, but under tag 21.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(21, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] RecentMembers
        {
            get;
            set;
        }
        #endregion
        #region Member: HangoutSetting
        /// <summary>
        /// Stored as the enum's integer value; the DefaultValue of 0 corresponds to NoHangout.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(22, ProtoBuffer.Serialization.ValueTypes.Enum)]
        [System.ComponentModel.DefaultValue(0)]
        public ClubHangoutSetting HangoutSetting
        {
            get;
            set;
        }
        #endregion
        #region Member: HangoutZoneId
        /// <summary>
        /// HangoutZoneId is a Fixed64 zone id kept next to HangoutSetting. Nothing in this class
        /// ties the two together or checks one against the other.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(23, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong HangoutZoneId
        {
            get;
            set;
        }
        #endregion
        public  Club()
        {
        }
        /// <summary>
        /// Values are saved by number. Renumbering a member, for example moving Lot away from 2,
        /// would make saved clubs read back with a different setting.
        /// </summary>
        public enum ClubHangoutSetting
        {
            NoHangout = 0,
            Venue = 1,
            Lot = 2
        }
        /// <summary>
        /// Same rule as ClubHangoutSetting: the numbers 0 to 3 are what the save holds, so they
        /// must not shift.
        /// </summary>
        public enum ClubOutfitSetting
        {
            NoOutfit = 0,
            Style = 1,
            Color = 2,
            OutfitOverride = 3
        }
    }
    #endregion
}

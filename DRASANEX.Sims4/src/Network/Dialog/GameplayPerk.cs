/*
 * Describes one gameplay perk as a protobuf message. Id is the only Required field. Type, the
 * localized text, Icon, Cost, Category and the purchase and lock flags are optional, and each
 * falls back to its DefaultValue when the field is absent. The constructor sets Type and
 * RecentlyLocked to those same defaults, so a new instance and a decoded message that lacks those
 * fields agree. Perk references (Id, NextPerkId, LockOnPurchase, ConflictingPerks, RequiredPerks)
 * are Fixed64 and cost 8 bytes apiece whatever their value. The three repeated lists are packed
 * into one length-delimited block each, while Category is a varint UInt64.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.UI;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.Consts;


namespace DRASANEX.Sims4.Network.Dialog
{
    /// <summary>
    /// protoc internal view of GameplayPerk,
    /// this can be used in combination with protoc to generate
    /// alternate language bindings for the GamePlayPerk message
    /// </summary>
    public class GameplayPerk : ProtoMessageBaseReduce<GameplayPerk>
    {
        /// <summary>
        /// enmu protocGameplayPerk_PerkType
        /// </summary>
        public enum PerkType
        {
            /// <summary>
            /// Zero is also the value named by the DefaultValue attribute on Type and set in the
            /// constructor, so a perk whose field 2 is missing reads as Default. Enum members go on
            /// the wire as varints of these numbers, so renaming a member is harmless but
            /// renumbering one breaks readers that already hold the old numbers.
            /// </summary>
            Default = 0,

            /// <summary>
            /// Only the number 1 travels in field 2; the name Object never appears in the encoded
            /// bytes.
            /// </summary>
            Object = 1,

            /// <summary>
            /// Caspart is the largest value here, and every member fits in a one-byte varint.
            /// </summary>
            Caspart = 2
        }

        /// <summary>
        /// constructor GameplayPerk
        /// </summary>
        public GameplayPerk()
        {
            // Keep this in step with the DefaultValue attribute on Type. If one changes without
            // the other, a freshly built perk and a decoded perk with no field 2 would report
            // different types.
            Type = GameplayPerk.PerkType.Default;
            // RecentlyLocked is false both here and in its attribute. Affordable, Purchased,
            // Locked and LockedFromTests get no assignment and rely on the C# default of false,
            // which matches their attributes.
            RecentlyLocked = false;
        }

        /// <summary>
        /// protobuf.field necessaryId
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong Id { get; set; }

        /// <summary>
        /// protobuf.field OptionalType
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
        [DefaultValue(GameplayPerk.PerkType.Default)]
        public GameplayPerk.PerkType Type { get; set; }

        /// <summary>
        /// protobuf.field OptionalDisplayName
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString DisplayName { get; set; }

        /// <summary>
        /// protobuf.field OptionalDescription
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString Description { get; set; }

        /// <summary>
        /// protobuf.field OptionalDisabledTooltip
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString DisabledTooltip { get; set; }

        /// <summary>
        /// protobuf.field OptionalIcon
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public IconInfo Icon { get; set; }

        /// <summary>
        /// protobuf.field OptionalCost
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Cost { get; set; }

        /// <summary>
        /// protobuf.field OptionalAffordable
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Affordable { get; set; }

        /// <summary>
        /// protobuf.field OptionalPurchased
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Purchased { get; set; }

        /// <summary>
        /// protobuf.field OptionalCategory
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Category { get; set; }

        /// <summary>
        /// protobuf.field RepeatedLockOnPurchase
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] LockOnPurchase { get; set; }

        /// <summary>
        /// protobuf.field OptionalLocked
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Locked { get; set; }

        /// <summary>
        /// protobuf.field OptionalNextPerkId
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong NextPerkId { get; set; }

        /// <summary>
        /// protobuf.field RepeatedConflictingPerks
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] ConflictingPerks { get; set; }

        /// <summary>
        /// protobuf.field RepeatedRequiredPerks
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] RequiredPerks { get; set; }

        /// <summary>
        /// protobuf.field OptionalRecentlyLocked
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(16, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool RecentlyLocked { get; set; }

        /// <summary>
        /// protobuf.field OptionalUnlockTimestamp
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(17, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong UnlockTimestamp { get; set; }

        /// <summary>
        /// protobuf.field OptionalLockedFromTests
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(18, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool LockedFromTests { get; set; }
    }
}

/*
 * Carries a social notification: a required SocialNotificationType and localized string, with an
 * optional account id, sim id and event uid that each default to 0.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Area
{
    public class SocialNotification : ProtoMessageBaseReduce<SocialNotification>
    {
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public SocialNotificationType Type { get; set; }
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
        public Localization.LocalizedString LocalizedString { get; set; }
        [DefaultValue(0), ProtoMember(3, ValueTypes.UInt64)]
        public ulong AccountId { get; set; }
        [DefaultValue(0), ProtoMember(4, ValueTypes.UInt64)]
        public ulong SimId { get; set; }
        /// <summary>
        /// Tag 5 is not used, so EventUid is field 6 on the wire.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt32), DefaultValue(0)]
        public uint EventUid { get; set; }
    }
}

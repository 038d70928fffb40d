/*
 * Carries a situation id together with an optional embedded IconInfo message. IconInfo stays null
 * until it is assigned.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationIconUpdate : ProtoMessageBaseReduce<SituationIconUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SituationId { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public global::DRASANEX.Sims4.Network.UI.IconInfo IconInfo { get; set; }
    }
}

/*
 * Wire message pairing a required unsigned 32-bit progress value with an optional nested
 * LocalizedString tooltip whose declared default is null. Only Progress is required, so the
 * tooltip may be left unset.
 */
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps {
    public class SetSimAgeProgress : ProtoMessageBaseReduce<SetSimAgeProgress> {
        [ProtoMember( 1, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint Progress {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Message)]
        [DefaultValue( null )]
        public LocalizedString AgingDisabledTooltip {
            get;
            set;
        }
    }
}

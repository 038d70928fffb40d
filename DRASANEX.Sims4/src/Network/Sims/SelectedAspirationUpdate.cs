/*
 * Carries one sim id and one selected aspiration id. Both are optional unsigned varint fields, on
 * tags 1 and 2, defaulting to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class SelectedAspirationUpdate : ProtoMessageBaseReduce<SelectedAspirationUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong AspirationSelected { get; set; }
    }
}

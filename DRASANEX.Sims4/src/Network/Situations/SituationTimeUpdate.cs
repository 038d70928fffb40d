/*
 * Updates a situation's timing with an optional situation id, an unsigned 64-bit end time and a
 * stayed-late flag, defaulting to 0 or false. EndTime and HasStayedLate share names with fields in
 * SituationStart but use different tags here.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationTimeUpdate : ProtoMessageBaseReduce<SituationTimeUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SituationId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong EndTime { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool HasStayedLate { get; set; }
    }
}

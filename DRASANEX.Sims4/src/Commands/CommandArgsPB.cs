/*
 * Declares the messages for remote commands. RemoteArgs carries a list of typed arguments,
 * RemoteUpdate a list of command descriptions, CommandResponse a required success flag with
 * optional text, and KeyValResponse a list of string pairs. Each class derives from
 * ProtoMessageBaseReduce over itself, and each nested class is the element type of its parent's
 * repeated field.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Commands
{
    public class RemoteArgs : ProtoMessageBaseReduce<RemoteArgs>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Arg[] Args { get; set; }

        /// <summary>
        /// Offers one slot per scalar type, in fields 1 to 7, and no field records which slot holds
        /// the argument. Slots left unset keep their C# defaults (false, 0 or null), which also
        /// match their DefaultValue attributes.
        /// </summary>
        public class Arg : ProtoMessageBaseReduce<Arg>
        {
            [DefaultValue(false), ProtoMember(1, ValueTypes.Bool)]
            public bool Bool { get; set; }
            [DefaultValue(0), ProtoMember(2, ValueTypes.Int32)]
            public int Int32 { get; set; }
            [DefaultValue(0), ProtoMember(3, ValueTypes.Int64)]
            public Int64 Int64 { get; set; }
            [DefaultValue(0), ProtoMember(4, ValueTypes.UInt32)]
            public UInt32 Uint32 { get; set; }
            [DefaultValue(0), ProtoMember(5, ValueTypes.UInt64)]
            public UInt64 Uint64 { get; set; }
            [DefaultValue(0), ProtoMember(6, ValueTypes.Float)]
            public float Float { get; set; }
            [DefaultValue(null), ProtoMember(7, ValueTypes.String)]
            public string String { get; set; }
        }
    }

    public class RemoteUpdate : ProtoMessageBaseReduce<RemoteUpdate>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Command[] Commands { get; set; }

        /// <summary>
        /// Name is the only required field; Desc and Usage may stay null.
        /// </summary>
        public class Command : ProtoMessageBaseReduce<Command>
        {
            [ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
            public string Name { get; set; }
            [DefaultValue(null), ProtoMember(2, ValueTypes.String)]
            public string Desc { get; set; }
            [DefaultValue(null), ProtoMember(3, ValueTypes.String)]
            public string Usage { get; set; }
        }
    }

    public class CommandResponse : ProtoMessageBaseReduce<CommandResponse>
    {
        [ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool Resultcode { get; set; }
        [DefaultValue(null), ProtoMember(2, ValueTypes.String)]
        public string ResultString { get; set; }
    }

    public class KeyValResponse : ProtoMessageBaseReduce<KeyValResponse>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public KeyVal[] Keyvals { get; set; }

        /// <summary>
        /// Both Key and Value are required, so a pair cannot leave out either string.
        /// </summary>
        public class KeyVal : ProtoMessageBaseReduce<KeyVal>
        {
            [ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
            public string Key { get; set; }
            [ProtoMember(2, ValueTypes.String, Kind = LabelKinds.Required)]
            public string Value { get; set; }
        }
    }
}

/*
 * Holds one field as read from the wire: its tag, decoded value, status and name; number is tag >>
 * 3 and wire_type is tag & 7, so tag 18 gives field 2 with wire type 2.
 */
using System.CodeDom;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
    [DebuggerDisplay("number: {number}, tag: {tag}, type: {wire_type}, name: {name}, value: {value}")]
    public class ProtoFieldResult
    {
        public ProtoFieldResult() { }
        public ProtoFieldResult(int tag)
        {
            this.tag = tag;
            // A tag of -1 marks the end of the stream and 0 a bad format; this constructor leaves
            // success false.
            if (tag == -1)
                error = ProtoResultError.EndOfStream;
            else if (tag == 0)
                error = ProtoResultError.BadFormat;
            else
                error = ProtoResultError.None;
        }

        public int? index { get; set; }
        public int tag { get; set; }
        public int number { get { return tag >> 3; } }
        public WireType wire_type { get { return (WireType)(tag & 0x7); } }


        public object value { get; set; }

        public bool success { get; set; }
        public ProtoResultError error { get; set; }


        public string name { get; set; }
    }
}

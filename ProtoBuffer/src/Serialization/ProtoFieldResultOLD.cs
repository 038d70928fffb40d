/*
 * Carries one field result: optional index, tag, field number, wire type and value, plus success
 * flag, error and name.
 */
using System.Diagnostics;

namespace ProtoBuffer.Serialization {
    [DebuggerDisplay("number: {number}, tag: {tag}, type: {wire_type}, name: {name}, value: {value}")]
    public struct ProtoFieldResultOLD {
        public int? index;
        public int tag;
        public int number;
        public WireType wire_type;
        public object value;

        public bool success;
        public ProtoResultError error;
        public string name;
    }
}

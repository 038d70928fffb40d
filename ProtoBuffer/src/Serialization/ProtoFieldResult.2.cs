using System.Diagnostics;

namespace ProtoBuffer.Serialization {
    /// <summary>
    /// None is zero, so a default-initialized result reports no error.
    /// </summary>
    public enum ProtoResultError {
        None = 0,
        EndOfStream = 1,
        BadFormat = 2,
        Unknown = 3,
    }

    /// <summary>
    /// The debugger shows these fields directly, without calling ToString.
    /// </summary>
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

/*
 * Error kinds that a protobuf result can carry, numbered from None (0) to Unknown (3).
 */
namespace ProtoBuffer.Serialization {
    public enum ProtoResultError {
        None = 0,
        EndOfStream = 1,
        BadFormat = 2,
        Unknown = 3,
    }
}

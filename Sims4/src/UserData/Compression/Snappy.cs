/*
 * Decompresses Snappy data held in byte arrays by handing it to SnappyDecompressor in two steps:
 * read the stored uncompressed size, then decompress the rest into a buffer of that size.
 */
namespace Sims4.UserData.Compression
{
    internal static class Snappy
    {
        public static bool Decompress(byte[] compressed, out byte[] result)
        {
            // Just pass it off
            return Decompress(compressed, 0, compressed.Length, out result);
        }
        public static bool Decompress(byte[] compressed, int offset, int compressedLength, out byte[] result)
        {
            SnappyDecompressor snappyDecompressor = new SnappyDecompressor();
            int numUncompressedBytes;
            int headerLength;
            // A size header that can't be read gives false and a null result. Otherwise
            // decompression starts just past the header with the length cut by the same amount:
            // offset 0, length 50 and a 2-byte header start at 2 with 48 bytes.
            if (!snappyDecompressor.ReadUncompressedLength(compressed, offset, out numUncompressedBytes, out headerLength))
            {
                result = null;
                return false;
            }

            // Decompress, now that we know what the size is.
            return snappyDecompressor.Decompress(compressed, offset + headerLength, compressedLength - headerLength, numUncompressedBytes, out result);
        }
    }
    class SnappyCompressor
    {
        public SnappyCompressor()
        {
        }
    }
}

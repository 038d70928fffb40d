/*
 * Decodes a raw Snappy block: a varint giving the uncompressed size, then tags that either copy
 * literal bytes from the input or repeat bytes already written to the output. The public
 * Decompress overloads read the size with ReadUncompressedLength and pass the rest of the array to
 * the five-argument Decompress. That method walks the tags through opCodeLiteralTable, giving
 * literals to Append and back-references to AppendFromSelf. AppendFromSelf picks an unrolled
 * 16-byte copy, IncrementalCopyFastPath or byte-wise IncrementalCopy from the offset and the room
 * left in the output. Input that fails the checks makes Decompress return false.
 */
using System;
using System.Linq;

namespace Sims4.UserData.Compression
{
    /// <summary>
    /// C# Implementation of the Snappy decompressor
    /// original implementation at http://code.google.com/p/snappy/ 
    /// Ported to C#
    /// </summary>
    class SnappyDecompressor
    {
        /// <summary>
        /// A tag's low two bits give its kind; only LITERAL is tested, and any other value is
        /// handled as a copy.
        /// </summary>
        private const int LITERAL = 0;
        private const int COPY_1_BYTE_OFFSET = 1;
        private const int COPY_2_BYTE_OFFSET = 2;
        private const int COPY_4_BYTE_OFFSET = 3;
        private const int kMaximumTagLength = 5;
        /// <summary>
        /// AppendFromSelf requires this many spare output bytes beyond the copy before it calls
        /// IncrementalCopyFastPath, whose 8-byte writes run past the copy's end.
        /// </summary>
        private const int kMaxIncrementCopyOverflow = 10;

        /**
         * Data stored per entry in lookup table:
         * Range   Bits-used       Description
         * ------------------------------------
         * 1..64   0..7            Literal/copy length encoded in opcode byte
         * 0..7    8..10           Copy offset encoded in opcode byte / 256
         * 0..4    11..13          Extra bytes after opcode
         * 
         * We use eight bits for the length even though 7 would have sufficed
         * because of efficiency reasons:
         *      (1) Extracting a byte is faster than a bit-field
         *      (2) It properly aligns copy offset so we do not need a </<<
         */
        private static readonly ushort[] opCodeLiteralTable = new ushort[] {
        0x0001, 0x0804, 0x1001, 0x2001, 0x0002, 0x0805, 0x1002, 0x2002,
        0x0003, 0x0806, 0x1003, 0x2003, 0x0004, 0x0807, 0x1004, 0x2004,
        0x0005, 0x0808, 0x1005, 0x2005, 0x0006, 0x0809, 0x1006, 0x2006,
        0x0007, 0x080A, 0x1007, 0x2007, 0x0008, 0x080B, 0x1008, 0x2008,
        0x0009, 0x0904, 0x1009, 0x2009, 0x000A, 0x0905, 0x100A, 0x200A,
        0x000B, 0x0906, 0x100B, 0x200B, 0x000C, 0x0907, 0x100C, 0x200C,
        0x000D, 0x0908, 0x100D, 0x200D, 0x000E, 0x0909, 0x100E, 0x200E,
        0x000F, 0x090A, 0x100F, 0x200F, 0x0010, 0x090B, 0x1010, 0x2010,
        0x0011, 0x0A04, 0x1011, 0x2011, 0x0012, 0x0A05, 0x1012, 0x2012,
        0x0013, 0x0A06, 0x1013, 0x2013, 0x0014, 0x0A07, 0x1014, 0x2014,
        0x0015, 0x0A08, 0x1015, 0x2015, 0x0016, 0x0A09, 0x1016, 0x2016,
        0x0017, 0x0A0A, 0x1017, 0x2017, 0x0018, 0x0A0B, 0x1018, 0x2018,
        0x0019, 0x0B04, 0x1019, 0x2019, 0x001A, 0x0B05, 0x101A, 0x201A,
        0x001B, 0x0B06, 0x101B, 0x201B, 0x001C, 0x0B07, 0x101C, 0x201C,
        0x001D, 0x0B08, 0x101D, 0x201D, 0x001E, 0x0B09, 0x101E, 0x201E,
        0x001F, 0x0B0A, 0x101F, 0x201F, 0x0020, 0x0B0B, 0x1020, 0x2020,
        0x0021, 0x0C04, 0x1021, 0x2021, 0x0022, 0x0C05, 0x1022, 0x2022,
        0x0023, 0x0C06, 0x1023, 0x2023, 0x0024, 0x0C07, 0x1024, 0x2024,
        0x0025, 0x0C08, 0x1025, 0x2025, 0x0026, 0x0C09, 0x1026, 0x2026,
        0x0027, 0x0C0A, 0x1027, 0x2027, 0x0028, 0x0C0B, 0x1028, 0x2028,
        0x0029, 0x0D04, 0x1029, 0x2029, 0x002A, 0x0D05, 0x102A, 0x202A,
        0x002B, 0x0D06, 0x102B, 0x202B, 0x002C, 0x0D07, 0x102C, 0x202C,
        0x002D, 0x0D08, 0x102D, 0x202D, 0x002E, 0x0D09, 0x102E, 0x202E,
        0x002F, 0x0D0A, 0x102F, 0x202F, 0x0030, 0x0D0B, 0x1030, 0x2030,
        0x0031, 0x0E04, 0x1031, 0x2031, 0x0032, 0x0E05, 0x1032, 0x2032,
        0x0033, 0x0E06, 0x1033, 0x2033, 0x0034, 0x0E07, 0x1034, 0x2034,
        0x0035, 0x0E08, 0x1035, 0x2035, 0x0036, 0x0E09, 0x1036, 0x2036,
        0x0037, 0x0E0A, 0x1037, 0x2037, 0x0038, 0x0E0B, 0x1038, 0x2038,
        0x0039, 0x0F04, 0x1039, 0x2039, 0x003A, 0x0F05, 0x103A, 0x203A,
        0x003B, 0x0F06, 0x103B, 0x203B, 0x003C, 0x0F07, 0x103C, 0x203C,
        0x0801, 0x0F08, 0x103D, 0x203D, 0x1001, 0x0F09, 0x103E, 0x203E,
        0x1801, 0x0F0A, 0x103F, 0x203F, 0x2001, 0x0F0B, 0x1040, 0x2040 };


        /// <summary>
        /// Reads the uncompressed length from a block of compressed data
        /// </summary>
        public bool ReadUncompressedLength(byte[] compressed, int offset, out int result)
        {
            // Varint: each byte adds its low 7 bits at the next 7-bit position, and a set high bit
            // means another byte follows; for example 0xAC 0x02 gives 44 + (2 << 7) = 300.
            result = 0;
            int shift = 0;
            int pos = offset;
            int n;
            int l = compressed.Length;
            while (true)
            {
                // At most five bytes are read, at shifts 0 to 28. Bits of the fifth byte above bit
                // 31 are lost, so result can come out negative. A negative offset or running off
                // the array returns false.
                if (shift >= 32 || pos < 0 || pos >= l)
                    return false;

                n = compressed[pos++];
                result |= (n & 0x7f) << shift;
                if (n < (1 << 7))
                    break;

                shift += 7;
            }

            return true;
        }

        /// <summary>
        /// Reads the uncompressed length from a block of compressed data
        /// </summary>
        public bool ReadUncompressedLength(byte[] compressed, int offset, out int result, out int resultLength)
        {
            result = 0;
            resultLength = 0;
            int shift = 0;
            int pos = offset;
            int n;
            int l = compressed.Length;
            while (true)
            {
                if (shift >= 32 || pos < 0 || pos >= l)
                    return false;

                n = compressed[pos++];
                result |= (n & 0x7f) << shift;
                if (n < (1 << 7))
                    break;

                shift += 7;
            }
            // resultLength counts the varint's bytes, 2 for the 300 example, which tells callers
            // where the tags begin.
            resultLength = pos - offset;
            return true;
        }

        /// <summary>
        /// Uncompress snappy compressed data
        /// Snappy uses 7bit preambles to determine the length of the uncompressed data
        /// </summary>
        public bool Decompress(byte[] compressed, out byte[] uncompressed)
        {
            int length;
            int bytesRead;

            // The tags start right after the varint and run to the end of the array.
            if (ReadUncompressedLength(compressed, 0, out length, out bytesRead))
            {
                if (Decompress(compressed, bytesRead, compressed.Length - bytesRead, length, out uncompressed))
                    return true;
            }
            else
                uncompressed = new byte[0];
            // A failed length read yields an empty array; a failed decode returns instead the
            // array that the inner call allocated, possibly partly filled.
            return false;
        }

        /// <summary>
        /// Uncompress snappy compressed data
        /// Snappy uses 7bit preambles to determine the length of the uncompressed data
        /// </summary>
        public bool Decompress(byte[] compressed, int offset, out byte[] uncompressed)
        {
            int length;
            int bytesRead;

            if (ReadUncompressedLength(compressed, offset, out length, out bytesRead))
            {
                // offset is added to bytesRead so that the tag range still ends at the array's
                // end.
                if (Decompress(compressed, offset + bytesRead, compressed.Length - (offset + bytesRead), length, out uncompressed))
                    return true;
            }
            else
                uncompressed = new byte[0];
            return false;
        }

        /// <summary>
        /// Uncompress snappy compressed data
        /// </summary>
        public bool Decompress(byte[] compressed, int offset, int uncompressedLength, out byte[] uncompressed)
        {
            // This reads tags up to the end of the array, with the size supplied by the caller
            // instead of read from a varint.
            return Decompress(compressed, offset, compressed.Length - offset, uncompressedLength, out uncompressed);
        }

        /// <summary>
        /// Uncompress snappy compressed data
        /// Original implementation at http://code.google.com/p/snappy/
        /// Ported to C#
        /// </summary>
        public bool Decompress(byte[] compressed, int offset, int compressedLength, int uncompressedLength,out byte[] uncompressed)
        {
            // Comparing offset with Length - compressedLength, together with the sign checks,
            // keeps the range from offset to limit inside compressed without adding values that
            // could overflow.
            if (uncompressedLength < 0 || offset < 0 || compressedLength < 0
                || offset > compressed.Length - compressedLength)
            {
                uncompressed = new byte[0];
                return false;
            }

            int input = offset;
            int limit = offset + compressedLength;

            // op is the next write position and also the count of bytes produced so far, which
            // limits how far back a copy may reach.
            int op = 0;

            // The output is allocated at the declared size up front, so a false return part way
            // through leaves a partly filled array in the out parameter.
            uncompressed = new byte[uncompressedLength];

            while (input < limit)
            {
                int c = compressed[input++];
                var entry = opCodeLiteralTable[c];

                // The bytes after the tag are read one at a time, so a tag at the end of the data
                // reads nothing past it.
                if ((entry >> 11) > limit - input)
                    return false;
                int trailer = 0;
                // The extra bytes form a little-endian value: for example, 0x10 0x02 gives 0x0210.
                for (int i = 0; i < (entry >> 11); i++)
                    trailer |= compressed[input + i] << (8 * i);

                int length = entry & 0xff;

                // input now points past the tag's extra bytes, at literal data or at the next tag.
                input += entry >> 11;

                if ((c & 0x3) == LITERAL)
                {
                    // The literal length is the table's length field plus the extra bytes' value;
                    // a four-byte value can wrap to a negative int, which the litLen >= 0 test
                    // rejects.
                    int litLen = length + trailer;

                    // The literal must fit both in the input left and in the output left; Append
                    // does no checks of its own and relies on this test.
                    if (litLen >= 0 && litLen <= limit - input && litLen <= uncompressedLength - op)
                    {
                        Append(compressed, input, uncompressed, op, litLen);
                        input += litLen;
                        op += litLen;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The offset is the entry's scaled offset bits plus the extra bytes' value; it
                    // must point back into bytes already written, so zero, or anything more than
                    // op, fails.
                    int copyOffset = (entry & 0x700) + trailer;

                    if (copyOffset <= 0 || copyOffset > op)
                        return false;

                    // On success AppendFromSelf moves op past the copied bytes.
                    if (!AppendFromSelf(copyOffset, length, uncompressed, ref op))
                        return false;
                }
            }

            return true;
        }

        private static void Append(byte[] src, int srcIndex, byte[] dst, int dstIndex, int length)
        {
            // i is length rounded down to a multiple of 8: for length 13, one 8-byte word is
            // copied and the last 5 bytes go one at a time.
            int i = length - (length & 7);
            for (int n = 0; n < i; n += 8)
            {
                UnalignedCopy64(src, srcIndex + n, dst, dstIndex + n);
            }
            length -= i;
            if (length > 0)
            {
                srcIndex += i;
                dstIndex += i;
                for (; length > 0; length--)
                {
                    dst[dstIndex++] = src[srcIndex++];
                }
            }
        }

        private static bool AppendFromSelf(int offset, int len, byte[] output, ref int outputIndex)
        {
            // src is the start of the output, so op - src is the number of bytes written; the test
            // rejects an offset that reaches before them.
            var src = 0;
            var outBase = output.Length;
            var op = outputIndex;
            int avail = outBase - op;

            if (offset <= 0 || op - src <= (offset - 1))
                return false;

            // Fast path
            if (len <= 16 && offset >= 8 && avail >= 16)
            {
                UnalignedCopy64(output, op - offset, output, op);
                UnalignedCopy64(output, op - offset + 8, output, op + 8);
            }
            else if (avail >= len + kMaxIncrementCopyOverflow)
            {
                // The spare kMaxIncrementCopyOverflow bytes absorb the whole 8-byte words this
                // path writes past the copy's end.
                IncrementalCopyFastPath(output, op - offset, output, op, len);
            }
            else
            {
                // Near the end of the output only an exact byte-wise copy fits, and it needs just
                // len bytes of room.
                if (avail < len)
                    return false;

                IncrementalCopy(output, op - offset, output, op, len);
            }
            // outputIndex moves by len alone, whatever extra bytes the fast paths wrote.
            outputIndex = op + len;
            return true;
        }

        private static void IncrementalCopyFastPath(byte[] src, int srcstart, byte[] op, int opstart, int len)
        {
            // While the gap between source and destination is under 8, one 8-byte copy holds at
            // least one full period of the pattern. The destination then moves on by the gap,
            // which doubles the gap; for offset 3 the gap goes 3, 6, 12 and len falls by 9.
            for (; opstart - srcstart < 8; opstart += (opstart - srcstart))
            {
                UnalignedCopy64(src, srcstart, op, opstart);
                len -= (opstart - srcstart);
            }

            // srcstart still points at the start of the pattern, and the bytes there match what
            // comes next. len may end negative, meaning the last word wrote past the copy.
            for (; len > 0; len -= 8)
            {
                UnalignedCopy64(src, srcstart, op, opstart);
                srcstart += 8;
                opstart += 8;
            }
        }

        private static void IncrementalCopy(byte[] src, int srcstart, byte[] op, int opstart, int len)
        {
            // The do-while copies at least one byte, so len must be positive. Copying byte by byte
            // lets an overlapping copy with offset below len read bytes written earlier in this
            // loop, which repeats the pattern.
            do
            {
                op[opstart++] = src[srcstart++];
            }
            while (--len > 0);
        }

        unsafe private static void UnalignedCopy64(byte[] src, int srcstart, byte[] dst, int dststart)
        {
            // Pins both arrays and moves one 8-byte long, so callers keep 8 bytes in range at each
            // index. The long is read in full before it is written.
            fixed(byte* srcP = &src[srcstart])
            fixed (byte* dstP = &dst[dststart])
            {
                *((long*)dstP) = *((long*)srcP);
            }
        }
    }
}

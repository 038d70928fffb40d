/*
 * Reads and writes tray images: a JPEG, either bare or behind a 24-byte header whose first four
 * bytes give the length of a payload passed through CryptoTransformOneCode streams. Readers check
 * the first four bytes. A JPEG start marker is used as it is. When those bytes equal the total
 * length minus 24, the payload is decoded into memory and reading goes on from there. An APP0
 * segment tagged ALFA inside the JPEG carries a PNG mask, which readers merge with the image, copy
 * out, or pass to caller-supplied handlers. Writers split an image into a JPEG and a PNG mask of
 * its alpha, splice the mask in as an ALFA segment, encode the result and patch the length into
 * the header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Sims4.GameData.IO;
using SeldaZa.Drawing;

namespace Sims4.UserData
{
	public static class TrayImageUtility
	{

		/// <summary>
		/// Wraps input in a read-mode CryptoStreamEx built with the same key bytes as
		/// CreateEncoderStream, for reading the payload that WriteImageFromStream writes.
		/// </summary>
		private static Stream CreateDecoderStream(Stream input)
		{
			var crt = new CryptoTransformOneCode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
			return new CryptoStreamEx(input, crt, CryptoStreamMode.Read, true);
		}

		private static Stream CreateEncoderStream(Stream input)
		{
			var crt = new CryptoTransformOneCode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
			return new CryptoStreamEx(input, crt, CryptoStreamMode.Write, true);
		}

		/// <summary>
		/// As ReadImage does, callers position input just past the 24-byte header before reading
		/// the payload from this stream.
		/// </summary>
		public static Stream OpenStream(Stream input)
		{
			return CreateDecoderStream(input);
		}

		public static Image ReadImage(string filename)
		{
			// The version is discarded.
			int version;
			return TrayImageUtility.ReadImage(filename, out version);
		}

		public static Image ReadImage(string filename, out int version)
		{
			using (var file = SafeFileAccess.OpenRead(filename))
			{
				// The bitmap of a plain JPEG goes on reading from its stream while it lives, so it is
				// given a copy in memory, which stays open.
				var stream = new MemoryStream();
				file.CopyTo(stream);
				stream.Position = 0;
				return TrayImageUtility.ReadImage(stream, out version);
			}
		}

		public static Image ReadImage(Stream input, long inputLength = -1)
		{
			int version;
			return TrayImageUtility.ReadImage(input, out version, inputLength);
		}

		/// <summary>
		/// Returns a Bitmap. version is 0 for a bare JPEG and otherwise comes from the header, with
		/// -1 and -2 as special cases below. inputLength lets a stream that can't seek still be
		/// recognised as wrapped. A bare JPEG is rewound on input itself, so input must be
		/// seekable.
		/// </summary>
		public static Image ReadImage(Stream input, out int version, long inputLength = -1)
		{
			var encodedPrefix = new byte[4];
			if (input.Read(encodedPrefix, 0, 4) != 4)
			{
				throw new Exception("StreamTooShort");
			}

			version = 0;
			Stream checkedInput;
			uint prefix = BitConverter.ToUInt32(encodedPrefix, 0);
			// Read little-endian, the four bytes are FF D8 FF En: the JPEG start-of-image marker
			// followed by any APPn marker, since the mask ignores the low nibble of the last byte.
			if ((prefix & 0xF0FFFFFF) == 0xE0FFD8FF)
			{
				checkedInput = input;
			}
			else if (
				(inputLength != -1 && prefix == inputLength - 24) ||
				(input.CanSeek && prefix == input.Length - 24))
			{
				// Wrapped form: the first four bytes hold the payload length, that is, everything
				// after the 24-byte header; e.g. a 1,024-byte file starts with 1,000. These 20
				// bytes finish the header.
				var header = new byte[20];
				input.Read(header, 0, 20);
				// header[12] is file offset 16. WriteHeader stores 1 there and zeros in the seven
				// bytes after it, so the 64-bit read equals 1 and files from WriteImageFromStream
				// report version -1.
				version = header[12];
				if (version == 1 && BitConverter.ToUInt64(header, 12) == 1)
				{
					version = -1;
				}
				byte[] encodedBytes;
				using (var decoder = CreateDecoderStream(input))
				{
					// At most prefix bytes are decoded. ReadUpTo stops early at end of stream, and
					// a shorter array is still checked for a JPEG start.
					encodedBytes = ReadUpTo(decoder, (int)prefix);
				}
				checkedInput = new MemoryStream(encodedBytes);
				encodedPrefix = new byte[4];
				if (checkedInput.Read(encodedPrefix, 0, 4) != 4)
				{
					throw new Exception("StreamTooShort");
				}
				prefix = BitConverter.ToUInt32(encodedPrefix, 0);
				// The decoded payload must itself begin with FF D8 FF En.
				if ((prefix & 0xF0FFFFFF) != 0xE0FFD8FF)
				{
					throw new Exception("ResourceNotAJPEG");
				}
				// Byte pairs are compared low byte first, so 0xD9FF means FF followed by D9, the
				// JPEG end-of-image marker.
				if (version == 2 && encodedBytes.Length > 8)
				{
					int len = encodedBytes.Length;
					if (
						(BitConverter.ToUInt64(encodedBytes, len - 8) == 0) ||
						(((encodedBytes[len - 1] << 8) | encodedBytes[len - 2]) == 0xD9FF &&
							(encodedBytes[len - 9] << 8 | encodedBytes[len - 10]) != 0xD9FF))
					{
						version = -2;
					}
				}
			}
			else
			{
				throw new InvalidDataException("NotAnImage");
			}

			// i counts the bytes consumed since the JPEG start, so the stream can be rewound to
			// that start before decoding; it begins at the four prefix bytes.
			int i = 4;
			if ((prefix & 0xF0FFFFFF) == 0xE0FFD8FF)
			{
				// APP0 path: the 18 bytes cover the rest of the JFIF segment (length 16 at index
				// 1, identifier at 2–5) and, at 16–17, the marker of the next segment.
				if (((prefix & 0xFF000000) >> 24) == 0xE0)
				{
					encodedPrefix = new byte[18];
					if (checkedInput.Read(encodedPrefix, 0, 18) != 18)
					{
						throw new Exception("StreamTooShort");
					}
					if (encodedPrefix[1] != 16 || Encoding.ASCII.GetString(encodedPrefix, 2, 4) != "JFIF")
					{
						throw new InvalidDataException("NotAJPEG");
					}
					i += 18;
					// A second APP0 segment follows. In the next ten bytes, bytes 2–5 hold its
					// identifier and bytes 6–9 a big-endian mask length, of which only the low two
					// bytes are read; e.g. 01 2C gives a 300-byte mask.
					if (encodedPrefix[16] == 0xFF && encodedPrefix[17] == 0xE0)
					{
						if (checkedInput.Read(encodedPrefix, 0, 10) != 10)
						{
							throw new Exception("StreamTooShort");
						}
						i += 10;
						if (Encoding.ASCII.GetString(encodedPrefix, 2, 4) == "ALFA")
						{
							encodedPrefix = new byte[(encodedPrefix[8] << 8) | encodedPrefix[9]];
							checkedInput.Read(encodedPrefix, 0, encodedPrefix.Length);
							// Rewinding by i plus the mask length (32 + mask) returns to the JPEG
							// start. The ALFA segment stays in the stream, and a JPEG decoder
							// steps over it as an APP0 segment because its length field covers it.
							checkedInput.Seek(-(i + encodedPrefix.Length), SeekOrigin.Current);
							using (Bitmap imageBitmap = new Bitmap(checkedInput))
							using (Bitmap maskBitmap = new Bitmap(new MemoryStream(encodedPrefix)))
							{
								Bitmap result = ImageTools.MaskImage(imageBitmap, maskBitmap);
								// The MemoryStream holding a decoded payload is disposed here,
								// while a caller's own stream is left open.
								if (checkedInput != input)
								{
									checkedInput.Dispose();
								}
								return result;
							}
						}
					}
				}
				else if (((prefix & 0xFF000000) >> 24) == 0xE1)
				{
					// APP1 path: the two-byte big-endian segment length must be at least 6 and the
					// Exif identifier must follow. No mask is looked for here.
					encodedPrefix = new byte[6];
					if (checkedInput.Read(encodedPrefix, 0, 6) != 6)
					{
						throw new Exception("StreamTooShort");
					}
					if ((encodedPrefix[1] | (encodedPrefix[0] << 8)) < 6 || Encoding.ASCII.GetString(encodedPrefix, 2, 4) != "Exif")
					{
						throw new InvalidDataException("NotAJPEG");
					}
					i += 6;
				}
			}
			else
			{
				throw new InvalidDataException("NotAJPEG");
			}

			// A JPEG without an ALFA mask is rewound by i bytes to its start marker and decoded
			// whole.
			checkedInput.Seek(-i, SeekOrigin.Current);
			return new Bitmap(checkedInput);
		}

		public static void ReadImageAsPngStream(string filename, Stream output)
		{
			using (var stream = SafeFileAccess.OpenRead(filename))
			{
				TrayImageUtility.ReadImageAsPngStream(stream, output);
			}
		}

		/// <summary>
		/// When output is null, nothing is done and input is not read. Otherwise the image, with
		/// any ALFA mask applied, is saved as PNG.
		/// </summary>
		public static void ReadImageAsPngStream(Stream input, Stream output, int inputLength = -1)
		{
			if (output != null)
			{
				int version;
				using (Image image = TrayImageUtility.ReadImage(input, out version, inputLength))
				{
					image.Save(output, ImageFormat.Png);
				}
			}
		}

		public static void ReadImageToStream(string filename, Stream outputImage, Stream outputMask)
		{
			using (var stream = SafeFileAccess.OpenRead(filename))
			{
				ReadImageToStream(stream, outputImage, outputMask);
			}
		}

		/// <summary>
		/// Splits a tray image without decoding pixels. outputMask receives the raw ALFA mask
		/// bytes, and outputImage receives the JPEG from its start marker to the end, ALFA segment
		/// included. Only an exact FF D8 FF E0 start is accepted, and outputMask is left untouched
		/// when no ALFA segment exists.
		/// </summary>
		public static void ReadImageToStream(Stream input, Stream outputImage, Stream outputMask, long inputLength = -1)
		{
			var encodedPrefix = new byte[4];
			if (input.Read(encodedPrefix, 0, 4) != 4)
			{
				throw new InvalidDataException("StreamTooShort");
			}

			Stream checkedInput;

			uint prefix = BitConverter.ToUInt32(encodedPrefix, 0);
			if (prefix == 0xE0FFD8FF)
			{
				checkedInput = input;
			}
			else if (
				(inputLength != -1 && prefix == inputLength - 24) ||
				(input.CanSeek && prefix == input.Length - 24))
			{
				// The remaining 20 header bytes are skipped, by reading them when input can't
				// seek.
				if (!input.CanSeek)
				{
					var header = new byte[20];
					input.Read(header, 0, 20);
				}
				else
				{
					input.Seek(20, SeekOrigin.Current);
				}
				byte[] encodedBytes;
				using (var decoder = CreateDecoderStream(input))
				{
					encodedBytes = ReadUpTo(decoder, (int)prefix);
				}
				checkedInput = new MemoryStream(encodedBytes);
				encodedPrefix = new byte[4];
				if (checkedInput.Read(encodedPrefix, 0, 4) != 4)
				{
					throw new InvalidDataException("StreamTooShort");
				}
				prefix = BitConverter.ToUInt32(encodedPrefix, 0);
				if (prefix != 0xE0FFD8FF)
				{
					throw new InvalidDataException("ResourceNotAJPEG");
				}
			}
			else
			{
				throw new InvalidDataException("NotAnImage");
			}

			encodedPrefix = new byte[18];
			if (checkedInput.Read(encodedPrefix, 0, 18) != 18)
			{
				throw new InvalidDataException("StreamTooShort");
			}
			if (encodedPrefix[1] != 16 || Encoding.ASCII.GetString(encodedPrefix, 2, 4) != "JFIF")
			{
				throw new InvalidDataException("NotAJPEG");
			}
			// The ten bytes after the JFIF segment are read whatever marker they start with, and
			// bytes 2–5 are then compared with ALFA.
			if (checkedInput.Read(encodedPrefix, 0, 10) != 10)
			{
				throw new InvalidDataException("StreamTooShort");
			}
			if (Encoding.ASCII.GetString(encodedPrefix, 2, 4) == "ALFA")
			{
				encodedPrefix = new byte[(encodedPrefix[8] << 8) | encodedPrefix[9]];
				checkedInput.Read(encodedPrefix, 0, encodedPrefix.Length);
				outputMask.Write(encodedPrefix, 0, encodedPrefix.Length);
				// After stepping back over the mask, the 32 bytes read so far (4 + 18 + 10) are
				// undone, which leaves the stream at the JPEG start.
				checkedInput.Seek(-encodedPrefix.Length, SeekOrigin.Current);
			}
			checkedInput.Seek(-32, SeekOrigin.Current);
			checkedInput.CopyTo(outputImage);
		}

		public static void WriteImage(string filename, Image image, int quality = 90)
		{
			using (var stream = File.Create(filename))
			{
				WriteImage(stream, image, quality);
			}
		}

		public static void WriteImage(Stream output, Image image, int quality = 90)
		{
			// The image is encoded to JPEG and its alpha channel to a PNG mask, then both are
			// written as a tray image.
			Stream imageData = null, maskData = null;
			CreateStreams(image, quality, ref imageData, ref maskData);
			// CreateStreams leaves both streams at their end, hence the rewinds.
			imageData.Position = 0;
			maskData.Position = 0;
			WriteImageFromStream(output, imageData, maskData);
		}

		public static void WriteImageFromStream(string filename, Stream imageStream, Stream maskStream = null)
		{
			using (var stream = File.Create(filename))
			{
				WriteImageFromStream(stream, imageStream, maskStream);
			}
		}

		/// <summary>
		/// The whole file is built in memory because the length at offset 0 is known only after
		/// encoding. A separate image and mask are spliced together. A lone JPEG starting FF D8 FF
		/// E0 is copied as it is. Any other image is decoded and split as WriteImage does at
		/// quality 90, which needs imageStream to seek back 4 bytes.
		/// </summary>
		public static void WriteImageFromStream(Stream output, Stream imageStream, Stream maskStream = null)
		{
			using (var outStream = new MemoryStream())
			{
				WriteHeader(outStream);
				using (var encoder = CreateEncoderStream(outStream))
				{
					if (maskStream == null)
					{
						var prefix = new byte[4];
						imageStream.Read(prefix, 0, 4);
						uint val = BitConverter.ToUInt32(prefix, 0);
						if (val != 0xE0FFD8FF)
						{
							imageStream.Seek(-4, SeekOrigin.Current);
							Stream imageData = new MemoryStream();
							Stream maskData = new MemoryStream();
							using (Image image = System.Drawing.Image.FromStream(imageStream))
							{
								TrayImageUtility.CreateStreams(image, 90, ref imageData, ref maskData);
							}
							imageData.Position = 0;
							maskData.Position = 0;
							InsertAlfaMask(encoder, imageData, maskData);
						}
						else
						{
							encoder.Write(prefix, 0, 4);
							imageStream.CopyTo(encoder);
						}
					}
					else
					{
						InsertAlfaMask(encoder, imageStream, maskStream);
					}
					// Closing the encoder first puts all of its output into outStream before the
					// length is measured.
					encoder.Close();
				}
				outStream.Position = 0;
				// The header's four zero bytes are overwritten with the payload length,
				// little-endian; e.g. a 1,024-byte result stores 1,000, the value readers compare
				// with Length - 24.
				outStream.Write(BitConverter.GetBytes((uint)outStream.Length - 24), 0, 4);
				outStream.Position = 0;
				outStream.CopyTo(output);
			}
		}

		/// <summary>
		/// The first four bytes stay zero until WriteImageFromStream patches in the length, and the
		/// byte at offset 16 is the 1 that ReadImage reports as the version.
		/// </summary>
		private static void WriteHeader(Stream output)
		{
			var header = new byte[24]
			{
				0, 0, 0, 0, 0x00, 0x00, 0x00, 0x00, 0x8E, 0xFC, 0x24, 0x48, 0x9B, 0x78, 0x0E, 0x3C, 0x01, 0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
			};
			output.Write(header, 0, 0x18);
		}

		/// <summary>
		/// Copies a JPEG to output and inserts the mask as an ALFA APP0 segment right after the
		/// JFIF segment. The first 20 bytes must be the start marker plus an APP0 JFIF segment of
		/// length 16, where 0x1000 is the length bytes 00 10 read little-endian.
		/// </summary>
		private static void InsertAlfaMask(Stream output, Stream imageStream, Stream maskStream)
		{
			var bytes = new byte[20];
			if (imageStream.Read(bytes, 0, 2) != 2)
			{
				throw new InvalidDataException("StreamTooShort");
			}
			if (BitConverter.ToUInt16(bytes, 0) != 0xD8FF)
			{
				throw new InvalidDataException("NotAJPEG");
			}
			if (imageStream.Read(bytes, 2, 18) != 18)
			{
				throw new InvalidDataException("StreamTooShort");
			}
			if (BitConverter.ToUInt16(bytes, 2) != 0xE0FF || BitConverter.ToUInt16(bytes, 4) != 0x1000 || Encoding.ASCII.GetString(bytes, 6, 4) != "JFIF")
			{
				throw new InvalidDataException("NotAJPEG");
			}
			output.Write(bytes, 0, 20);

			if (imageStream.Read(bytes, 0, 12) != 12)
			{
				throw new InvalidDataException("StreamTooShort");
			}
			// The mask is inserted only when the next 12 bytes neither start with an FF E0 marker
			// nor carry ALFA at offsets 4–7. Otherwise they pass through unchanged and maskStream
			// is not read.
			if ((BitConverter.ToUInt16(bytes, 0) != 0xE0FF) && (Encoding.ASCII.GetString(bytes, 4, 4) != "ALFA"))
			{
				output.Write(new byte[] { 0xFF, 0xE0 }, 0, 2);
				// The segment length counts its two length bytes, ALFA and the four-byte mask
				// length, hence mask + 10. A 300-byte mask gives 310, written as 01 36, and only
				// the low 16 bits are kept. maskStream must be able to report its Length.
				uint maskLength = (uint)maskStream.Length + 10;
				output.Write(new byte[] { (byte)((maskLength & 0xFF00) >> 8), (byte)(maskLength & 0xFF) }, 0, 2);
				output.Write(Encoding.ASCII.GetBytes("ALFA"), 0, 4);
				maskLength -= 10;
				output.Write(new byte[] { (byte)((maskLength & 0xFF000000) >> 24), (byte)((maskLength & 0xFF0000) >> 16), (byte)((maskLength & 0xFF00) >> 8), (byte)((maskLength & 0xFF)) }, 0, 4);
				maskStream.CopyTo(output);
				// The 12 bytes held back from the following segment are written after the mask,
				// and the rest of the JPEG follows unchanged.
				output.Write(bytes, 0, 12);
			}
			else
			{
				output.Write(bytes, 0, 12);
			}
			imageStream.CopyTo(output);
		}
	

		/// <summary>
		/// Builds an opaque greyscale image of the alpha channel. Each pixel's alpha, at byte 3 of
		/// its 32-bit layout, is copied into blue, green and red; e.g. alpha 128 gives
		/// (128,128,128) at full opacity. image must be a Bitmap, since it is cast with as and then
		/// used. The result is always true, and the caller owns mask.
		/// </summary>
		private static unsafe bool ExtractMaskFromImage(Image image, out Image mask)
		{
			Bitmap bitmap = image as Bitmap;
			Size size = image.Size;
			Bitmap maskBitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppPArgb);
			Rectangle rect = new Rectangle(0, 0, size.Width, size.Height);
			BitmapData imageData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppPArgb);
			BitmapData maskData = maskBitmap.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);
			for (int y = 0; y < size.Height; y++)
			{
				byte* imagePtr = (byte*)(void*)imageData.Scan0 + y * imageData.Stride;
				byte* maskPtr = (byte*)(void*)maskData.Scan0 + y * maskData.Stride;
				for (int x = 0; x < size.Width; x++)
				{
					int i = 4 * x;
					maskPtr[i] = imagePtr[i + 3];
					maskPtr[i + 1] = imagePtr[i + 3];
					maskPtr[i + 2] = imagePtr[i + 3];
					maskPtr[i + 3] = byte.MaxValue;
				}
			}
			maskBitmap.UnlockBits(maskData);
			bitmap.UnlockBits(imageData);
			mask = maskBitmap;
			return true;
		}

		/// <summary>
		/// JPEG holds no alpha, so the image is saved as JPEG at the given quality and its alpha as
		/// a separate PNG mask. Streams passed in are replaced, not written to. Both new
		/// MemoryStreams are left at their end, so callers set Position to 0 before reading them.
		/// </summary>
		private static void CreateStreams(Image image, int quality, ref Stream imageData, ref Stream maskData)
		{
			imageData = new MemoryStream();

			ImageCodecInfo encoderInfo = GetEncoderInfo(ImageFormat.Jpeg);
			EncoderParameters encoderParameters = new EncoderParameters(1);
			encoderParameters.Param[0] = new EncoderParameter(global::System.Drawing.Imaging.Encoder.Quality, (long)quality);

			image.Save(imageData, encoderInfo, encoderParameters);
			imageData.Flush();

			Image mask;
			ExtractMaskFromImage(image, out mask);
			using (mask)
			{
				maskData = new MemoryStream();
				encoderInfo = GetEncoderInfo(ImageFormat.Png);

				encoderParameters = new EncoderParameters(2);
				encoderParameters.Param[0] = new EncoderParameter(global::System.Drawing.Imaging.Encoder.ColorDepth, (byte)8);
				encoderParameters.Param[1] = new EncoderParameter(global::System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);

				mask.Save(maskData, encoderInfo, encoderParameters);
			}
			maskData.Flush();
		}

		/// <summary>
		/// Returns the first installed encoder whose FormatID matches, or null when none does.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(Guid imageFormat)
		{
			ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
			for (int i = 0; i < imageEncoders.Length; i++)
			{
				if (imageEncoders[i].FormatID == imageFormat)
				{
					return imageEncoders[i];
				}
			}
			return null;
		}

		private static ImageCodecInfo GetEncoderInfo(ImageFormat imageFormat)
		{
			return GetEncoderInfo(imageFormat.Guid);
		}

		/// <summary>
		/// Uses the static ImageHandler and MaskHandler, which must be assigned beforehand.
		/// </summary>
		public static object ReadImageWithDefaultHandlers(string filename)
		{
			using (var stream = SafeFileAccess.OpenRead(filename))
			{
				return ReadImage(stream, -1, ImageHandler, MaskHandler);
			}
		}

		/// <summary>
		/// Default decoder: it receives a stream positioned at a JPEG start and returns the decoded
		/// image.
		/// </summary>
		public static Func<Stream, object> ImageHandler;

		/// <summary>
		/// Default combiner: it receives the decoded image and then the decoded mask, and returns
		/// the combined result.
		/// </summary>
		public static Func<object, object, object> MaskHandler;

		public static T ReadImage<T>(string filename, Func<Stream, T> bmHandler, Func<T, T, T> maskHandler)
		{
			using (var stream = SafeFileAccess.OpenRead(filename))
			{
				return ReadImage(stream, -1, bmHandler, maskHandler);
			}
		}

		/// <summary>
		/// bmHandler decodes a stream to T. When an ALFA segment exists, maskHandler combines the
		/// image and the mask; otherwise bmHandler's result is returned directly. With inputLength
		/// -1 the length check is skipped, so any stream not starting FF D8 FF E0 is treated as
		/// wrapped.
		/// </summary>
		public static T ReadImage<T>(System.IO.Stream input, long inputLength, Func<Stream, T> bmHandler, Func<T, T, T> maskHandler)
		{
			var encodedPrefix = new byte[4];
			if (input.Read(encodedPrefix, 0, 4) != 4)
			{
				throw new Exception("StreamTooShort");
			}

			System.IO.Stream checkedInput;

			uint prefix = BitConverter.ToUInt32(encodedPrefix, 0);
			if (prefix == 0xE0FFD8FF)
			{
				checkedInput = input;
			}
			else if (
				inputLength == -1 ||
				(inputLength != -1 && prefix == inputLength - 24) ||
				(input.CanSeek && prefix == input.Length - 24))
			{
				if (!input.CanSeek)
				{
					var header = new byte[20];
					input.Read(header, 0, 20);
				}
				else
				{
					input.Seek(20, System.IO.SeekOrigin.Current);
				}
				// Rejects lengths that would turn negative in the int cast below.
				if (prefix > int.MaxValue)
				{
					throw new System.IO.InvalidDataException("NotAnImage");
				}
				byte[] encodedBytes;
				using (var decoder = CreateDecoderStream(input))
				{
					encodedBytes = ReadUpTo(decoder, (int)prefix);
				}
				checkedInput = new System.IO.MemoryStream(encodedBytes);
				encodedPrefix = new byte[4];
				if (checkedInput.Read(encodedPrefix, 0, 4) != 4)
				{
					throw new Exception("StreamTooShort");
				}
				prefix = BitConverter.ToUInt32(encodedPrefix, 0);
				if (prefix != 0xE0FFD8FF)
				{
					throw new Exception("ResourceNotAJPEG");
				}
			}
			else
			{
				throw new System.IO.InvalidDataException("NotAnImage");
			}
			encodedPrefix = new byte[18];
			if (checkedInput.Read(encodedPrefix, 0, 18) != 18)
			{
				throw new Exception("StreamTooShort");
			}
			if (encodedPrefix[1] != 16 || System.Text.Encoding.ASCII.GetString(encodedPrefix, 2, 4) != "JFIF")
			{
				throw new System.IO.InvalidDataException("NotAJPEG");
			}
			if (checkedInput.Read(encodedPrefix, 0, 10) != 10)
			{
				throw new Exception("StreamTooShort");
			}
			if (System.Text.Encoding.ASCII.GetString(encodedPrefix, 2, 4) != "ALFA")
			{
				// Rewinds the 32 bytes read (4 + 18 + 10) to the JPEG start. The stream is passed
				// to bmHandler and is not disposed here.
				checkedInput.Seek(-32L, System.IO.SeekOrigin.Current);

				return bmHandler(checkedInput);
			}

			encodedPrefix = new byte[(encodedPrefix[8] << 8) | encodedPrefix[9]];
			checkedInput.Read(encodedPrefix, 0, encodedPrefix.Length);
			// Rewinding by 32 plus the mask length means bmHandler sees the whole JPEG, ALFA
			// segment included, and then separately a stream holding only the mask.
			checkedInput.Seek(-32 - encodedPrefix.Length, System.IO.SeekOrigin.Current);
			T bitmapObj = default(T), maskObj = default(T);

			try
			{
				bitmapObj = bmHandler(checkedInput);
				maskObj = bmHandler(new MemoryStream(encodedPrefix));
				T result = maskHandler(bitmapObj, maskObj);
				if (checkedInput != input)
				{
					checkedInput.Dispose();
				}
				return result;
			}
			catch
			{
				// What was decoded is released, and the error goes on to the caller.
				if (bitmapObj is IDisposable)
				{
					(bitmapObj as IDisposable).Dispose();
				}
				if (maskObj is IDisposable)
				{
					(maskObj as IDisposable).Dispose();
				}
				throw;
			}
		}

		/// <summary>
		/// Reads until count bytes are collected or source runs out, so the array can be shorter
		/// than count; e.g. count 100,000 reads 81,920 bytes and then 18,080. A count of zero or
		/// less returns an empty array without reading.
		/// </summary>
		internal static byte[] ReadUpTo(Stream source, int count)
		{
			using (var buffer = new MemoryStream())
			{
				var chunk = new byte[81920];
				while (buffer.Length < count)
				{
					int read = source.Read(chunk, 0, (int)Math.Min(chunk.Length, count - buffer.Length));
					if (read <= 0)
					{
						break;
					}
					buffer.Write(chunk, 0, read);
				}
				return buffer.ToArray();
			}
		}

		/// <summary>
		/// Runs the synchronous ReadImage on a task from Task.Factory, which opens and closes the
		/// file on that task.
		/// </summary>
		public static async Task<T> ReadImageAsync<T>(string filename, Func<Stream, T> bmHandler, Func<T, T, T> maskHandler)
		{
			return await Task.Factory.StartNew(() =>
			{
				return ReadImage(filename, bmHandler, maskHandler);
			});
		}

		/// <summary>
		/// The caller's stream is read on another thread, so it should not be used until the task
		/// completes.
		/// </summary>
		public static async Task<T> ReadImageAsync<T>(System.IO.Stream input, long inputLength, Func<Stream, T> bmHandler, Func<T, T, T> maskHandler)
		{
			return await Task.Factory.StartNew(() =>
			{
				return ReadImage(input, inputLength, bmHandler, maskHandler);
			});
		}
	}
}

/*
 * Checks the tray image reader and writer against one 40x30 bitmap that is opaque red on the left
 * and transparent blue on the right. The bitmap is written as a tray image file, then read back
 * through the path, stream, PNG, split JPEG-and-mask, decode and rewrite paths of TrayImageUtility
 * and Utility. Every result must pass the same colour and alpha checks in AssertMasked. Separate
 * facts cover plain JPEG and PNG sources, handlers supplied by the caller, async reads and
 * malformed input. TrayData provides the folder whose file paths PathOf builds, and it is disposed
 * at the end of each using block.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Sims4.UserData;
using Xunit;

namespace Tests
{
    public class ImageTests
    {
        /// <summary>
        /// 40x30: the left half opaque red, the right half transparent blue.
        /// </summary>
        static Bitmap Picture()
        {
            // Format32bppArgb keeps an alpha channel, so the transparent right half survives until
            // encoding. x < 20 gives red to columns 0 to 19 and blue to columns 20 to 39.
            var bitmap = new Bitmap(40, 30, PixelFormat.Format32bppArgb);
            for (int y = 0; y < 30; y++)
                for (int x = 0; x < 40; x++)
                    bitmap.SetPixel(x, y, x < 20 ? Color.FromArgb(255, 200, 30, 30) : Color.FromArgb(0, 30, 30, 200));
            return bitmap;
        }

        static byte[] Encoded(Image image, ImageFormat format)
        {
            var stream = new MemoryStream();
            image.Save(stream, format);
            // ToArray returns the whole buffer whatever the stream's position, so the stream need
            // not be rewound after Save.
            return stream.ToArray();
        }

        /// <summary>
        /// The red half is opaque and the blue half transparent, colours within JPEG loss.
        /// </summary>
        static void AssertMasked(Image image)
        {
            var bitmap = (Bitmap)image;
            Assert.Equal(new Size(40, 30), bitmap.Size);
            // Both sample points sit well inside their halves, away from the split at x = 20 where
            // JPEG blocks blend the two colours.
            var red = bitmap.GetPixel(5, 5);
            var blue = bitmap.GetPixel(35, 25);
            Assert.Equal(255, red.A);
            // A window of 190 to 210 around the written 200 absorbs JPEG colour loss. Alpha is
            // compared exactly, because it comes from the separate mask rather than from the JPEG.
            Assert.InRange(red.R, 190, 210);
            Assert.Equal(0, blue.A);
            Assert.InRange(blue.B, 190, 210);
        }

        [Fact]
        public void WriteThenReadMaskedImage()
        {
            using (var tray = new TrayData(false))
            {
                var file = tray.PathOf("0x00abcd02!0x0000000000000010.hhi");
                TrayImageUtility.WriteImage(file, Picture());
                var bytes = File.ReadAllBytes(file);
                // BitConverter reads the first four bytes as an Int32, which must equal the file
                // length less 24.
                Assert.Equal(bytes.Length - 24, BitConverter.ToInt32(bytes, 0));

                int version;
                AssertMasked(TrayImageUtility.ReadImage(file, out version));
                // A file written by WriteImage reports version -1 through both path-based readers.
                Assert.Equal(-1, version);
                AssertMasked(TrayImageUtility.ReadImage(new MemoryStream(bytes)));
                AssertMasked(Utility.LoadImageWithAlpha(file, out version));
                Assert.Equal(-1, version);
                // The stream overload of LoadImageWithAlpha is given the byte count explicitly.
                AssertMasked(Utility.LoadImageWithAlpha(new MemoryStream(bytes), bytes.Length));

                var png = new MemoryStream();
                TrayImageUtility.ReadImageAsPngStream(file, png);
                AssertMasked(Image.FromStream(png));
                png = new MemoryStream();
                Assert.True(Utility.LoadImageWithAlphaAsPngStream(new MemoryStream(bytes), png));
                AssertMasked(Image.FromStream(png));

                // The image and its mask apart: the mask is the PNG of the alpha channel.
                var jpeg = new MemoryStream();
                var mask = new MemoryStream();
                // The colour image and its alpha are written to two separate streams.
                TrayImageUtility.ReadImageToStream(file, jpeg, mask);
                var maskImage = (Bitmap)Image.FromStream(mask);
                // The mask is 255 under the opaque red and 0 under the transparent blue.
                Assert.Equal(255, maskImage.GetPixel(5, 5).R);
                Assert.Equal(0, maskImage.GetPixel(35, 5).R);
                // The JPEG alone carries no alpha, so even the transparent half reads back with
                // alpha 255.
                Assert.Equal(255, ((Bitmap)Image.FromStream(jpeg)).GetPixel(35, 5).A);

                var decoded = new MemoryStream();
                Utility.DecodeStream(new MemoryStream(bytes), decoded);
                byte[] maskData;
                // ReadImageMask pulls the mask out of the decoded bytes. It must be byte-identical
                // to the PNG that ReadImageToStream produced, so both paths share one mask
                // encoding.
                Assert.True(Utility.ReadImageMask(decoded, out maskData));
                Assert.Equal(mask.ToArray(), maskData);
                // Decoding over a longer file leaves none of its bytes.
                File.WriteAllBytes(tray.PathOf("decoded"), new byte[bytes.Length * 2]);
                // The target was first filled with twice as many zero bytes, so the equality below
                // shows that DecodeFile leaves no trailing bytes behind.
                Assert.True(Utility.DecodeFile(file, tray.PathOf("decoded")));
                Assert.Equal(decoded.ToArray(), File.ReadAllBytes(tray.PathOf("decoded")));

                // A JPEG and a mask written together read back as the same masked image.
                jpeg.Position = 0;
                // Both streams are rewound because ReadImageToStream left them at their ends. The
                // mask is then passed as a fresh copy.
                mask.Position = 0;
                var again = new MemoryStream();
                TrayImageUtility.WriteImageFromStream(again, jpeg, new MemoryStream(mask.ToArray()));
                // WriteImageFromStream leaves the stream at its end, so it is rewound before
                // reading.
                again.Position = 0;
                AssertMasked(TrayImageUtility.ReadImage(again));
            }
        }

        [Fact]
        public void PlainJpegAndPngSources()
        {
            var jpeg = Encoded(Picture(), ImageFormat.Jpeg);
            var image = (Bitmap)TrayImageUtility.ReadImage(new MemoryStream(jpeg));
            // A plain JPEG has no mask, so the blue half comes back opaque.
            Assert.Equal(255, image.GetPixel(35, 5).A);

            var tray = new MemoryStream();
            TrayImageUtility.WriteImageFromStream(tray, new MemoryStream(jpeg));
            tray.Position = 0;
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bpi");
            TrayImageUtility.WriteImageFromStream(file, new MemoryStream(jpeg));
            // The stream overload and the path overload of WriteImageFromStream must produce the
            // same bytes.
            Assert.Equal(tray.ToArray(), File.ReadAllBytes(file));
            File.Delete(file);
            byte[] mask;
            var decoded = new MemoryStream();
            Utility.DecodeStream(new MemoryStream(tray.ToArray()), decoded);
            // A tray image made from a plain JPEG stores no mask, and ReadImageMask returns false.
            Assert.False(Utility.ReadImageMask(decoded, out mask));
            // tray is still at position 0 from the rewind above, since every step in between
            // worked on copies made by ToArray.
            Assert.Equal(new Size(40, 30), TrayImageUtility.ReadImage(tray).Size);

            // A PNG with transparency is re-encoded to a JPEG and a mask.
            tray = new MemoryStream();
            // A PNG with transparency is split into a JPEG and a mask, so it passes the same
            // checks as a WriteImage file.
            TrayImageUtility.WriteImageFromStream(tray, new MemoryStream(Encoded(Picture(), ImageFormat.Png)));
            tray.Position = 0;
            AssertMasked(TrayImageUtility.ReadImage(tray));
        }

        [Fact]
        public void HandlersAndAsync()
        {
            using (var tray = new TrayData(false))
            {
                var file = tray.PathOf("0x00000002!0x0000000000000030.rmi");
                TrayImageUtility.WriteImage(file, Picture());
                Func<Stream, Bitmap> load = s => new Bitmap(s);
                // The mask handler returns a copy of the alpha bitmap, so the result shows the
                // mask itself: R is 0 where the picture is transparent.
                Func<Bitmap, Bitmap, Bitmap> mask = (image, alpha) => (Bitmap)alpha.Clone();

                var alphaOnly = TrayImageUtility.ReadImage(file, load, mask);
                Assert.Equal(0, alphaOnly.GetPixel(35, 5).R);
                using (var stream = File.OpenRead(file))
                    Assert.Equal(255, TrayImageUtility.ReadImageAsync(stream, stream.Length, load, (image, alpha) => image).Result.GetPixel(35, 5).A);
                // The async path-based read with the same handlers must yield an image of the
                // original size.
                Assert.Equal(new Size(40, 30), TrayImageUtility.ReadImageAsync(file, load, mask).Result.Size);

                TrayImageUtility.ImageHandler = s => new Bitmap(s);
                TrayImageUtility.MaskHandler = (image, alpha) => alpha;
                // ReadImageWithDefaultHandlers uses the static handlers set just above. They stay
                // set after this fact, which is one reason the assembly runs its tests one at a
                // time.
                Assert.Equal(0, ((Bitmap)TrayImageUtility.ReadImageWithDefaultHandlers(file)).GetPixel(35, 5).R);

                // A plain JPEG goes to the image handler alone.
                Assert.Equal(255, TrayImageUtility.ReadImage(new MemoryStream(Encoded(Picture(), ImageFormat.Jpeg)), -1, load, mask).GetPixel(35, 5).A);
            }
        }

        [Fact]
        public void NotAnImageAndTooShort()
        {
            // A hundred zero bytes are long enough to read but carry no image signature, so the
            // message is "NotAnImage".
            Assert.Equal("NotAnImage", Assert.Throws<InvalidDataException>(() => TrayImageUtility.ReadImage(new MemoryStream(new byte[100]))).Message);
            Assert.Equal("NotAnImage", Assert.Throws<InvalidDataException>(() => Utility.LoadImageWithAlpha(new MemoryStream(new byte[100]))).Message);
            // Assert.Throws matches the exact type. ReadImage reports a two-byte stream as a plain
            // Exception, while ReadImageToStream uses InvalidDataException.
            Assert.Equal("StreamTooShort", Assert.Throws<Exception>(() => TrayImageUtility.ReadImage(new MemoryStream(new byte[2]))).Message);
            Assert.Equal("StreamTooShort", Assert.Throws<InvalidDataException>(() => TrayImageUtility.ReadImageToStream(new MemoryStream(new byte[2]), new MemoryStream(), new MemoryStream())).Message);
        }
    }
}

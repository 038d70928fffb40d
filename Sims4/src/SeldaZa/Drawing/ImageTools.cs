/*
 * Builds a new bitmap of input's size whose colour bytes come from input and whose alpha comes
 * from the first byte of each mask pixel, which is blue in the GDI+ 32-bit ARGB memory order, so a
 * grey mask sets opacity by brightness.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace SeldaZa.Drawing
{
    static class ImageTools
    {
        public static Bitmap MaskImage(Bitmap input, Bitmap mask)
        {
            // the output should have the size of the input
            Bitmap output = new Bitmap(input.Width, input.Height, PixelFormat.Format32bppPArgb);

            Rectangle rect = new Rectangle(0, 0, input.Width, input.Height);

            // The rectangle is sized to input and is locked on mask as well, so mask must be at
            // least as large as input or LockBits fails.
            BitmapData maskData = mask.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData originalData = input.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData outputData = output.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            for (var y = 0; y < rect.Height; y++)
            {
                unsafe
                {
                    // Each row pointer is worked out from Scan0 plus y times the Stride of its own
                    // bitmap.
                    byte* maskPtr = (byte*)(void*)maskData.Scan0 + y * maskData.Stride;
                    byte* originalPtr = (byte*)(void*)originalData.Scan0 + y * originalData.Stride;
                    byte* outputPtr = (byte*)(void*)outputData.Scan0 + y * outputData.Stride;

                    for (var x = 0; x < rect.Width; x++)
                    {
                        // Bytes i to i+3 hold blue, green, red and alpha of pixel x.
                        var i = 4 * x;

                        outputPtr[i] = originalPtr[i];
                        outputPtr[i + 1] = originalPtr[i + 1];
                        outputPtr[i + 2] = originalPtr[i + 2];
                        outputPtr[i + 3] = maskPtr[i];
                    }
                }
            }

            mask.UnlockBits(maskData);
            input.UnlockBits(originalData);
            output.UnlockBits(outputData);

            return output;
        }
    }
}

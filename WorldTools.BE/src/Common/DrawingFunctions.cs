using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace WorldTools.Common
{
    public static class DrawingFunctions
    {
        /// <summary>
        /// Number of different colours (alpha included) in the image.
        /// </summary>
        public static int ColorCount(Bitmap image)
        {
            return new HashSet<int>(GetPixels(image)).Count;
        }

        /// <summary>
        /// The ARGB values of the image's pixels, row by row.
        /// </summary>
        public static int[] GetPixels(Bitmap image)
        {
            Rectangle area = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] pixels = new int[image.Width * image.Height];
                // Format32bppArgb rows are exactly Width * 4 bytes, so one copy reads every row.
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                return pixels;
            }
            finally
            {
                image.UnlockBits(data);
            }
        }

        /// <summary>
        /// A copy of the image stretched to the given size.
        /// </summary>
        public static Image ResizeImage(Image image, Size size)
        {
            return new Bitmap(image, size);
        }
    }
}

using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace WorldTools.Common
{
    /// <summary>
    /// Angles (compass degrees: 0 north, clockwise), compression and UTF-8 helpers.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// Brings an angle into 0 (included) to 360 (excluded).
        /// </summary>
        private static double NormalizeAngle(double angle)
        {
            angle = angle % 360;
            return angle < 0 ? angle + 360 : angle;
        }

        /// <summary>
        /// Direction of an object with its orientation added, in 0 to 360.
        /// </summary>
        public static double FixDirection(double direction, double orientation)
        {
            return NormalizeAngle(direction + orientation);
        }

        /// <summary>
        /// Direction turned by a signed offset (positive clockwise), in 0 to 360.
        /// </summary>
        public static double MergeDirections(double direction, double offset)
        {
            return NormalizeAngle(direction + offset);
        }

        /// <summary>
        /// Signed turn from the first angle to the second, in -180 to 180: (350, 20) gives 30.
        /// </summary>
        public static double CalculateDifferenceBetweenAngles(double firstAngle, double secondAngle)
        {
            double difference = NormalizeAngle(secondAngle - firstAngle);
            return difference > 180 ? difference - 360 : difference;
        }

        /// <summary>
        /// GZip of the UTF-8 text, as one line of Base64.
        /// </summary>
        public static string Compress(string text)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    byte[] buffer = StringToUTF8ByteArray(text);
                    zip.Write(buffer, 0, buffer.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string Decompress(string compressedText)
        {
            using (MemoryStream input = new MemoryStream(Convert.FromBase64String(compressedText)))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return UTF8ByteArrayToString(output.ToArray());
            }
        }

        public static byte[] StringToUTF8ByteArray(string text)
        {
            return new UTF8Encoding().GetBytes(text);
        }

        public static string UTF8ByteArrayToString(byte[] bytes)
        {
            return new UTF8Encoding().GetString(bytes);
        }
    }
}

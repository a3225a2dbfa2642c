using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WorldTools.BE;
using WorldTools.Common;

namespace WorldTools.BL
{
    public class ImageManagement
    {
        /// <summary>
        /// Reads an image file into a WorldImage (only SatImage is set). The file is not kept open.
        /// </summary>
        public WorldImage LoadImage(string fileName)
        {
            try
            {
                WorldImage worldImage = new WorldImage();
                using (Image fileImage = Image.FromFile(fileName))
                {
                    worldImage.SatImage = new Bitmap(fileImage);
                }
                return worldImage;
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in LoadImage function", ex);
                throw;
            }
        }

        /// <summary>
        /// One forest definition for each colour of the mask, in the order the colours first appear
        /// (row by row), with the number of its pixels.
        /// </summary>
        public ForestDefinitions GetDefinitionsFromImage(Bitmap image)
        {
            try
            {
                Dictionary<int, ForestDefinition> byColor = new Dictionary<int, ForestDefinition>();
                ForestDefinitions definitions = new ForestDefinitions();
                foreach (int argb in DrawingFunctions.GetPixels(image))
                {
                    ForestDefinition definition;
                    if (!byColor.TryGetValue(argb, out definition))
                    {
                        definition = new ForestDefinition();
                        definition.PixelColor = Color.FromArgb(argb);
                        byColor.Add(argb, definition);
                        definitions.Add(definition);
                    }
                    definition.PixelCount++;
                }
                return definitions;
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in GetDefinitionsFromImage function", ex);
                throw;
            }
        }

        /// <summary>
        /// The image encoded as JPEG with that quality (0 to 100) and read back.
        /// </summary>
        public Image ConvertToJpg(Bitmap image, long quality)
        {
            try
            {
                ImageCodecInfo jpegCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                // The stream stays open, since GDI+ requires it for the bitmap's lifetime.
                MemoryStream stream = new MemoryStream();
                image.Save(stream, jpegCodec, parameters);
                stream.Position = 0;
                return new Bitmap(stream);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in ConvertToJpg function", ex);
                throw;
            }
        }
    }
}

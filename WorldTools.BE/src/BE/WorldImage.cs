using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// World image info business entity
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class WorldImage
    {
        /// <summary>
        /// Satellite image of the map. It is not serialized directly but through
        /// FullImageByteArray.
        /// </summary>
        private Bitmap satImage;

        private int mapMultiplier;

        private int worldSize;

        // Drawing area size not yet calculated
        private Size drawingAreaSize = new Size(0, 0);

        /// <summary>
        /// World image info default constructor
        /// </summary>
        public WorldImage()
        {
        }

        /// <summary>
        /// Gets/sets satellite image
        /// </summary>
        [XmlIgnore()]
        public Bitmap SatImage
        {
            get { return satImage; }
            set { satImage = value; }
        }

        /// <summary>
        /// Gets/sets serializable bitmap
        /// </summary>
        [DataMember()]
        public byte[] FullImageByteArray
        {
            get
            {
                // Serializes the image as BMP bytes. Returns null when there is no image or both
                // attempts fail.
                if (this.satImage != null)
                {
                    try
                    {
                        // Try saving bitmap directly using supplied PixelFormat
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // Saving can throw for some pixel formats, which triggers the redraw
                            // fallback below.
                            this.satImage.Save(stream, ImageFormat.Bmp);
                            return stream.ToArray();
                        }
                        
                    }
                    catch (Exception)
                    {
                        // Ooops, bitmap get nonsupported PixelFormat, lets try to fix that
                        try
                        {
                            // Redraws onto a 32bpp RGB bitmap so BMP encoding accepts it. The
                            // alpha channel is lost.
                            using (Bitmap workBitmap = new Bitmap(this.satImage.Width, this.satImage.Height, PixelFormat.Format32bppRgb))
                            using (Graphics g = Graphics.FromImage(workBitmap))
                            {
                                g.DrawImage(this.satImage, 0, 0, this.satImage.Width, this.satImage.Height);
                                // Convert bitmap to ByteArray
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    workBitmap.Save(stream, ImageFormat.Bmp);
                                    return stream.ToArray();
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Return nothing, if failed another time
                            return null;
                        }
                        
                    }                  
                    
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // The stream is kept open, since GDI+ requires it for the bitmap's lifetime.
                    MemoryStream stream = new MemoryStream(value);
                    this.satImage = new Bitmap(stream);
                    
                }
                else this.satImage = null;
            }

        }

        /// <summary>
        /// Gets size of satellite image
        /// </summary>
        [DataMember()]
        public Size SatImageSize
        {
            // Returns 0x0 when no image is loaded. The setter ignores the value, so deserialization
            // leaves it computed from the image.
            get
            {
                if (this.satImage != null)
                {
                    return new Size(this.satImage.Width, this.satImage.Height);
                }
                return new Size(0, 0);
            }
            set { }
        }

        /// <summary>
        /// Gets/sets map multiplier
        /// </summary>
        [DataMember()]
        public int MapMultiplier
        {
            get { return mapMultiplier; }
            set { mapMultiplier = value; }
        }

        /// <summary>
        /// Gets/sets world size
        /// </summary>
        [DataMember()]
        public int WorldSize
        {
            get { return worldSize; }
            set { worldSize = value; }
        }

        /// <summary>
        /// Gets/sets drawing canvas size
        /// </summary>
        [DataMember()]
        public Size DrawingAreaSize
        {
            get { return drawingAreaSize; }
            set { drawingAreaSize = value; }
        }
        
            
    }
}

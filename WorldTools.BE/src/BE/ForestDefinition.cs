using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// One colour of a forest mask and the objects generated on its pixels.
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class ForestDefinition : CommonEntity
    {
        private Guid forestDefinitionId = Guid.NewGuid();
        private string definitionName = string.Empty;
        private Color pixelColor = Color.Empty;
        /// <summary>
        /// Number of pixels of this colour in the mask.
        /// </summary>
        private long pixelCount;
        /// <summary>
        /// Percentage (0 to 100) of the tries that place an object.
        /// </summary>
        private decimal probability;
        /// <summary>
        /// Tries per pixel (1 to 50), or the most of them when randomized.
        /// </summary>
        private int maxNumberOfObjects = 1;
        private bool randomizeNumberOfObjects;
        private ArmaObjects relatedObjects = new ArmaObjects();

        /// <summary>
        /// The colour as its channels, "R:34 G:139 B:34".
        /// </summary>
        public override string ToString()
        {
            return "R:" + pixelColor.R + " G:" + pixelColor.G + " B:" + pixelColor.B;
        }

        [DataMember()]
        public Guid ForestDefinitionId
        {
            get { return forestDefinitionId; }
            set { forestDefinitionId = value; }
        }

        [DataMember()]
        public string DefinitionName
        {
            get { return definitionName; }
            set { definitionName = value; }
        }

        [XmlIgnore()]
        public Color PixelColor
        {
            get { return pixelColor; }
            set { pixelColor = value; }
        }

        /// <summary>
        /// Gets/sets PixelColor as an ARGB value, for XmlSerializer
        /// </summary>
        [DataMember()]
        public int PixelColorArgb
        {
            get { return pixelColor.ToArgb(); }
            set { pixelColor = Color.FromArgb(value); }
        }

        [DataMember()]
        public long PixelCount
        {
            get { return pixelCount; }
            set { pixelCount = value; }
        }

        [DataMember()]
        public decimal Probability
        {
            get { return probability; }
            set { probability = value; }
        }

        [DataMember()]
        public int MaxNumberOfObjects
        {
            get { return maxNumberOfObjects; }
            set { maxNumberOfObjects = value; }
        }

        [DataMember()]
        public bool RandomizeNumberOfObjects
        {
            get { return randomizeNumberOfObjects; }
            set { randomizeNumberOfObjects = value; }
        }

        [DataMember()]
        public ArmaObjects RelatedObjects
        {
            get { return relatedObjects; }
            set { relatedObjects = value; }
        }
    }
}

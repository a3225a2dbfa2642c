using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// Object of the library: what is placed (type name), how (size, orientation, colour) and, in a
    /// forest definition, with which probability.
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class ArmaObject : CommonEntity, ICloneable
    {
        private Guid itemUniqueIdentifier = Guid.Empty;
        private string description = string.Empty;
        private string itemTypeName = string.Empty;
        private double itemOrientation;
        private double itemHeight;
        private double itemLength;
        private ConstantsEnums.ObjectCategory itemCategory = ConstantsEnums.ObjectCategory.Undefined;
        private ConstantsEnums.TargetGame targetGame = ConstantsEnums.TargetGame.Undefined;
        private Color itemColor = Color.White;
        /// <summary>
        /// Preview picture. XmlSerializer writes it through ItemImageByteArray.
        /// </summary>
        private Bitmap itemImage;
        private double maximumAngle;
        private bool paintAsBox;
        /// <summary>
        /// Keys value of F1 to F8 (112 to 119), 0 when no key is assigned.
        /// </summary>
        private int functionKey;
        private decimal probability;
        private decimal minRangeOfProbability;
        private decimal maxRangeOfProbability;

        /// <summary>
        /// The description, followed by the function key when one is assigned: "Wall [F1]".
        /// </summary>
        public override string ToString()
        {
            if (functionKey >= 112 && functionKey <= 119)
                return description + " [F" + (functionKey - 111) + "]";
            return description;
        }

        /// <summary>
        /// Copy that can be changed without touching this object (the image is copied too).
        /// </summary>
        public object Clone()
        {
            ArmaObject copy = (ArmaObject)MemberwiseClone();
            if (itemImage != null)
                copy.itemImage = (Bitmap)itemImage.Clone();
            return copy;
        }

        [DataMember()]
        public Guid ItemUniqueIdentifier
        {
            get { return itemUniqueIdentifier; }
            set { itemUniqueIdentifier = value; }
        }

        [DataMember()]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DataMember()]
        public string ItemTypeName
        {
            get { return itemTypeName; }
            set { itemTypeName = value; }
        }

        [DataMember()]
        public double ItemOrientation
        {
            get { return itemOrientation; }
            set { itemOrientation = value; }
        }

        [DataMember()]
        public double ItemHeight
        {
            get { return itemHeight; }
            set { itemHeight = value; }
        }

        [DataMember()]
        public double ItemLength
        {
            get { return itemLength; }
            set { itemLength = value; }
        }

        [DataMember()]
        public ConstantsEnums.ObjectCategory ItemCategory
        {
            get { return itemCategory; }
            set { itemCategory = value; }
        }

        [DataMember()]
        public ConstantsEnums.TargetGame TargetGame
        {
            get { return targetGame; }
            set { targetGame = value; }
        }

        [XmlIgnore()]
        public Color ItemColor
        {
            get { return itemColor; }
            set { itemColor = value; }
        }

        /// <summary>
        /// Gets/sets ItemColor as an ARGB value, for XmlSerializer
        /// </summary>
        [DataMember()]
        public int ItemColorArgb
        {
            get { return itemColor.ToArgb(); }
            set { itemColor = Color.FromArgb(value); }
        }

        [XmlIgnore()]
        public Bitmap ItemImage
        {
            get { return itemImage; }
            set { itemImage = value; }
        }

        /// <summary>
        /// Gets/sets ItemImage as PNG bytes (null without image), for XmlSerializer
        /// </summary>
        [DataMember()]
        public byte[] ItemImageByteArray
        {
            get
            {
                if (itemImage == null) return null;
                using (MemoryStream stream = new MemoryStream())
                {
                    itemImage.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
            // The stream stays open, since GDI+ requires it for the bitmap's lifetime.
            set { itemImage = value == null ? null : new Bitmap(new MemoryStream(value)); }
        }

        [DataMember()]
        public double MaximumAngle
        {
            get { return maximumAngle; }
            set { maximumAngle = value; }
        }

        [DataMember()]
        public bool PaintAsBox
        {
            get { return paintAsBox; }
            set { paintAsBox = value; }
        }

        [DataMember()]
        public int FunctionKey
        {
            get { return functionKey; }
            set { functionKey = value; }
        }

        /// <summary>
        /// Percentage of this object among those of a forest definition
        /// </summary>
        [DataMember()]
        public decimal Probability
        {
            get { return probability; }
            set { probability = value; }
        }

        /// <summary>
        /// Range of the percentages (0 to 100) that pick this object, set by RescalePercentage
        /// </summary>
        [DataMember()]
        public decimal MinRangeOfProbability
        {
            get { return minRangeOfProbability; }
            set { minRangeOfProbability = value; }
        }

        [DataMember()]
        public decimal MaxRangeOfProbability
        {
            get { return maxRangeOfProbability; }
            set { maxRangeOfProbability = value; }
        }
    }
}

/*
 * Coordinate holds one placed object's type, map position, relative height, direction and
 * orientation, and its setters round the numeric values to three decimals. ToArma2 writes a
 * semicolon-separated line with offsets applied and period decimals. FromArmA2 reads such a line
 * back, matching the decimal separator to the current culture and giving the instance a new
 * identifier. ObjClone copies the placement values into a new instance with its own identifier.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;
using WorldTools;

using WorldTools.Common;

namespace WorldTools.BE
{
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class Coordinate : CommonEntity
    {

        public override string ToString()
        {
            return "Object: " + this.ObjectType + 
                   "  X: " + this.X + 
                   "  Y: " + this.Y + 
                   "  Relative heigth: " + this.RelativeHeight +
                   "  Direction/Orientation: " + this.Direction + "/" + this.Orientation;
        }

        /// <summary>
        /// Offsets are added before formatting, so X 10.5 with offsetX 100 is written as "110.5".
        /// Direction is first combined with Orientation through CommonFunctions.FixDirection and
        /// then formatted with N3, so 45 becomes "45.000".
        /// </summary>
        public string ToArma2(int offsetX, int offsetY)
        {
            return "\"" + this.ObjectType + "\";" +
                    (this.X + offsetX).ToString().Replace(",", ".") + ";" +
                    (this.Y + offsetY).ToString().Replace(",", ".") + ";" +
                    this.RelativeHeight.ToString().Replace(",", ".") + ";" +
                    CommonFunctions.FixDirection(this.Direction, this.Orientation).ToString("N3").Replace(",", ".") + ";";
        }

        /// <summary>
        /// The line must have at least five semicolon-separated parts: quoted type, X, Y, height,
        /// direction. Any failure, such as a short or null line or an unparsable number, is
        /// swallowed. Values assigned before the failure stay changed, for example the new
        /// identifier and ObjectType.
        /// </summary>
        public void FromArmA2(string value)
        {
            try
            {
                string[] parts = value.Split(';');
                coordinateIdentifier = Guid.NewGuid();
                this.ObjectType = parts[0].Replace("\"", "");  // Strip ""
                // Convert delimiters if necessary
                if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                {
                    // Change , to . delimiter
                    parts[1] = parts[1].Replace(',', '.');
                    parts[2] = parts[2].Replace(',', '.');
                    parts[3] = parts[3].Replace(',', '.');
                    parts[4] = parts[4].Replace(',', '.');
                }

                // Under a culture whose separator is a comma, "12.5" becomes "12,5". Cultures with
                // any other separator get no conversion.
                if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                {
                    // Change . to , delimiter
                    parts[1] = parts[1].Replace('.', ',');
                    parts[2] = parts[2].Replace('.', ',');
                    parts[3] = parts[3].Replace('.', ',');
                    parts[4] = parts[4].Replace('.', ',');                    
                }

                // Double.Parse uses the current culture, which is why the separators are converted
                // above.
                this.X = Double.Parse(parts[1]);
                this.Y = Double.Parse(parts[2]);
                this.RelativeHeight = Double.Parse(parts[3]);
                this.Direction = Double.Parse(parts[4]);
                // The direction in the line is the FixDirection result of both Direction and
                // Orientation, so Orientation starts at zero here.
                this.Orientation = 0.0; // Reset after correction takes place
            }
            catch (Exception)
            {
                // Simply remain silent
            }
        }

        public Coordinate ObjClone()
        {
            // The clone gets a fresh identifier instead of the source's CoordinateIdentifier.
            // PlacedObjectSize and PlacedObjectColor are not copied and stay 0.
            Coordinate cloneCoordinate = new Coordinate(Guid.NewGuid());
            cloneCoordinate.X = x;
            cloneCoordinate.Y = y;
            cloneCoordinate.Direction = direction;
            cloneCoordinate.RelativeHeight = relativeHeight;
            cloneCoordinate.Orientation = orientation;
            cloneCoordinate.ObjectType = objectType;
            cloneCoordinate.ObjectUniqueIdentifier = objectUniqueIdentifier;
            return cloneCoordinate;
        }

        private Guid coordinateIdentifier = Guid.Empty;
        /// <summary>
        /// X and Y start at -1 under the default and Guid constructors. The (x, y) constructor
        /// writes the fields directly, so it skips the rounding done by the setters.
        /// </summary>
        private double x = -1;
        private double y = -1;
        private double direction;
        private double relativeHeight;
        private double orientation;
        private string objectType = string.Empty;
        private Guid objectUniqueIdentifier = Guid.Empty;
        private double placedObjectSize;
        private int placedObjectColor;


        public Coordinate(double x, double y) 
        {
            this.x = x;
            this.y = y;
        }

        public Coordinate(Guid newGuid)
        {
            this.coordinateIdentifier = newGuid;
        }

        public Coordinate()
        {
        }

        [DataMember()]
        public double X
        {
            get { return x; }
            // Math.Round to three digits turns 12.34567 into 12.346. The same rounding applies to
            // Y, Direction, RelativeHeight and Orientation.
            set { x = Math.Round(value, 3); }
        }

        [DataMember()]
        public double Y
        {
            get { return y; }
            set { y = Math.Round(value, 3); }
        }

        [DataMember()]
        public double Direction
        {
            get { return direction; }
            set { direction = Math.Round(value, 3); }
        }

        [DataMember()]
        public double RelativeHeight
        {
            get { return relativeHeight; }
            set { relativeHeight = Math.Round(value, 3); }
        }

        [DataMember()]
        public double Orientation
        {
            get { return orientation; }
            set { orientation = Math.Round(value, 3); }
        }

        [DataMember()]
        public string ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }

        [DataMember()]
        public Guid CoordinateIdentifier
        {
            get { return coordinateIdentifier; }
            set { coordinateIdentifier = value; }
        }

        [DataMember()]
        public Guid ObjectUniqueIdentifier
        {
            get { return objectUniqueIdentifier; }
            set { objectUniqueIdentifier = value; }
        }

        /// <summary>
        /// Unlike the position and angle values, the size is stored without rounding.
        /// </summary>
        [DataMember()]
        public double PlacedObjectSize
        {
            get { return placedObjectSize; }
            set { placedObjectSize = value; }
        }

        /// <summary>
        /// ARGB of the colour the object was placed with, to draw it on the map.
        /// </summary>
        [DataMember()]
        public int PlacedObjectColor
        {
            get { return placedObjectColor; }
            set { placedObjectColor = value; }
        }

    }
}

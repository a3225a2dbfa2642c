/*
 * Builds forest object placements from a colour-coded map image. Each ForestDefinition ties a
 * pixel colour to a placement chance, a count of objects per pixel and a set of weighted
 * ArmaObjects. RescalePercentage, which Normalize applies to every definition, turns the weights
 * into back-to-back ranges covering 0 to 100. CreateForest and RemapForest pick an object by
 * rolling 0 to 100 and finding the range that holds the roll, so those ranges must be set first.
 * SimulateResult estimates the object counts per type without placing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using WorldTools.BE;
using WorldTools.Common;

namespace WorldTools.BL
{
    public class ForestManagement
    {
        /// <summary>
        /// Each definition's RelatedObjects is rescaled in place, and the same collection comes
        /// back.
        /// </summary>
        public ForestDefinitions Normalize(ForestDefinitions forestDefinitions)
        {
            foreach (ForestDefinition forestDefinition in forestDefinitions)
            {
                forestDefinition.RelatedObjects = RescalePercentage(forestDefinition.RelatedObjects);
            }

            return forestDefinitions;
        }

        /// <summary>
        /// Rescales the nonzero probabilities so they add up to 100, then gives each weighted
        /// object a range from MinRangeOfProbability to MaxRangeOfProbability. The ranges are laid
        /// end to end in list order, starting at 0. Objects with probability 0 are skipped, so
        /// their old range values stay as they were.
        /// </summary>
        public ArmaObjects RescalePercentage(ArmaObjects armaObjects)
        {
            decimal totalProbability = 0;
            decimal minRangeValue = 0;

            foreach (ArmaObject obj in armaObjects)
            {
                if (obj.Probability != 0)
                {
                    totalProbability += obj.Probability;
                }
            }

            #region Already OK
            // The sum is exactly 100, so only the ranges are rebuilt: 20, 30 and 50 give 0–20,
            // 20–50 and 50–100.
            if (totalProbability == 100)
            {
                foreach (ArmaObject obj in armaObjects)
                {
                    if (obj.Probability != 0)
                    {
                        obj.MinRangeOfProbability = minRangeValue;
                        minRangeValue += obj.Probability;
                        obj.MaxRangeOfProbability = minRangeValue;
                    }
                }

                return armaObjects; 
            }
            #endregion

            #region Zero
            // With no weight there is nothing to scale, and the ranges are left untouched, so a
            // roll may match no object.
            if (totalProbability == 0)
            {
                return armaObjects;
            } 
            #endregion

            #region Greater than 100
            if (totalProbability > 100)
            {
                // Divides by total/100, rounded to three places, and rounds each result to one
                // decimal. Example: 50, 50 and 50 sum to 150, so the factor is 1.5, giving 33.3
                // each with ranges ending at 33.3, 66.6 and 99.9.
                decimal invertedFactor = Math.Round(totalProbability / 100, 3);
                foreach (ArmaObject obj in armaObjects)
                {
                    if (obj.Probability != 0)
                    {
                        obj.Probability = Math.Round(obj.Probability / invertedFactor, 1);
                        obj.MinRangeOfProbability = minRangeValue;
                        minRangeValue += obj.Probability;
                        obj.MaxRangeOfProbability = minRangeValue;
                    }
                }

                // A shortfall from rounding goes to the object with the highest
                // MaxRangeOfProbability, normally the last weighted one. In the example above the
                // third object becomes 33.4 and ends at 100. A sum that rounds above 100 is kept
                // as it is.
                if (minRangeValue < 100)
                {
                    // A fresh ArmaObject is the value to beat; if no object exceeds it, the next
                    // loop matches nothing and no top-up is made.
                    ArmaObject greatestMaxRange = new ArmaObject();
                    foreach (ArmaObject obj in armaObjects)
                    {
                        if (obj.MaxRangeOfProbability > greatestMaxRange.MaxRangeOfProbability)
                            greatestMaxRange = obj;
                    }

                    foreach (ArmaObject obj in armaObjects)
                    {
                        if (obj == greatestMaxRange)
                        {
                            obj.Probability += (100 - minRangeValue);
                            obj.MaxRangeOfProbability = 100;
                            break;
                        }
                    }
                }

                return armaObjects; 
            }
            #endregion

            #region Less than 100
            if (totalProbability < 100)
            {
                // Multiplies by 100/total, rounded to three places. Example: 30, 30 and 30 sum to
                // 90, so the factor is 1.111, giving 33.3 each; the top-up below lifts the last
                // object to 33.4 so the ranges end at 100.
                decimal invertedFactor = Math.Round(100 / totalProbability, 3);
                foreach (ArmaObject obj in armaObjects)
                {
                    if (obj.Probability != 0)
                    {
                        obj.Probability = Math.Round(obj.Probability * invertedFactor, 1);
                        obj.MinRangeOfProbability = minRangeValue;
                        minRangeValue += obj.Probability;
                        obj.MaxRangeOfProbability = minRangeValue;
                    }
                }

                if (minRangeValue < 100)
                {
                    ArmaObject greatestMaxRange = new ArmaObject();
                    foreach (ArmaObject obj in armaObjects)
                    {
                        if (obj.MaxRangeOfProbability > greatestMaxRange.MaxRangeOfProbability)
                            greatestMaxRange = obj;
                    }

                    foreach (ArmaObject obj in armaObjects)
                    {
                        if (obj == greatestMaxRange)
                        {
                            obj.Probability += (100 - minRangeValue);
                            obj.MaxRangeOfProbability = 100;
                            break;
                        }
                    }
                }

                return armaObjects; 
            }
            #endregion

            return armaObjects;
        }

        /// <summary>
        /// Scans every pixel of forestImage.SatImage and places objects at random points inside the
        /// world cell covered by each pixel whose colour has a usable definition. When color is
        /// given, only pixels of exactly that colour count. This method does not rescale the
        /// related objects, so their ranges must already be set. Any error outside the per-pixel
        /// block is logged and returns an empty list, dropping what was already placed.
        /// </summary>
        public Coordinates CreateForest(ForestDefinitions forestDefinitions, WorldImage forestImage, Color? color)
        {
            Coordinates objects = new Coordinates();
 
            try
            {
                // Seeded from the sum of the current millisecond, second, minute, hour, day and
                // month; one generator serves all pixels.
                Random rnd = new Random(DateTime.Now.Millisecond + DateTime.Now.Minute + DateTime.Now.Hour + DateTime.Now.Second + DateTime.Now.Day + DateTime.Now.Month);
 
                using Bitmap image = new Bitmap(forestImage.SatImage);
                // The copy is locked as 32-bit ARGB, so every pixel is four bytes whatever the
                // source format is.
                BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                // Holds colours already known to be skipped, whether they fail the colour filter
                // or have no usable definition, so later pixels of those colours cost only this
                // lookup.
                List<Color> removedColorDefinitions = new List<Color>();

                unsafe
                {
                    byte* scan0 = (byte*)bitmapData.Scan0.ToPointer();
                    for (int y = 0; y < bitmapData.Height; ++y)
                    {
                        for (int x = 0; x < bitmapData.Width; ++x)
                        {
                            // Format32bppArgb keeps each pixel in memory as blue, green, red,
                            // alpha. All four bytes are read before any continue, so the pointer
                            // stays on a pixel boundary.
                            byte blue = *scan0++;
                            byte green = *scan0++;
                            byte red = *scan0++;
                            byte alpha = *scan0++;

                            Color pixelColor = Color.FromArgb(alpha, red, green, blue);

                            if (!removedColorDefinitions.Contains(pixelColor))
                            {
                                if (color != null)
                                {
                                    Color convertedColor;
                                    convertedColor = (Color)color;
                                    if (color == null || !(convertedColor == pixelColor))
                                    {
                                        removedColorDefinitions.Add(pixelColor);
                                        continue;
                                    }
                                }
                                ForestDefinition forestDef = forestDefinitions.Find(f => f.PixelColor == pixelColor);
                                // A definition is used only with a positive chance and at least
                                // one related object; otherwise its colour is cached as skipped.
                                if (forestDef != null && forestDef.Probability > 0 && forestDef.RelatedObjects.Count > 0)
                                {
                                    try
                                    {
                                        int minX = 0;
                                        int minY = 0;
                                        int maxX = 0;
                                        int maxY = 0;
                                        // A pixel covers MapMultiplier world units per side: x to
                                        // x+1 when the multiplier is 1, otherwise x*m to
                                        // (x+1)*m-1. For example, m = 4 and x = 2 give 8 to 11.
                                        if (forestImage.MapMultiplier == 1)
                                        {
                                            minX = x;
                                            minY = y;
                                            maxX = x + 1;
                                            maxY = y + 1;
                                        }
                                        else
                                        {
                                            minX = x * forestImage.MapMultiplier;
                                            minY = y * forestImage.MapMultiplier;
                                            maxX = (x + 1) * forestImage.MapMultiplier - 1;
                                            maxY = (y + 1) * forestImage.MapMultiplier - 1;
                                        }

                                        int numberOfObjects = 0;
                                        // The upper bound of Random.Next is exclusive, so a
                                        // randomised count runs from 1 to MaxNumberOfObjects
                                        // inclusive.
                                        if (forestDef.RandomizeNumberOfObjects)
                                        {
                                            numberOfObjects = rnd.Next(1, forestDef.MaxNumberOfObjects + 1);
                                        }
                                        else
                                        {
                                            numberOfObjects = forestDef.MaxNumberOfObjects;
                                        }
                                        for (int i = 1; i <= numberOfObjects; i++)
                                        {
                                            // Each attempt succeeds on its own with about
                                            // Probability percent chance, using a roll from 0.0 to
                                            // 100.0 in steps of 0.1.
                                            if (Math.Round(rnd.NextDouble() * 100,1) <= (double)forestDef.Probability)
                                            {
                                                // A second roll picks the first related object whose
                                                // inclusive range holds it, so a roll of exactly
                                                // 40.0 goes to the object ending at 40. A roll held
                                                // by no range places nothing for this attempt.
                                                decimal randomProbability = (decimal)Math.Round(rnd.NextDouble() * 100,1);
                                                foreach (ArmaObject obj in forestDef.RelatedObjects)
                                                {
                                                    if (obj.MinRangeOfProbability <= randomProbability && obj.MaxRangeOfProbability >= randomProbability)
                                                    {
                                                        Coordinate coordinate = new Coordinate(Guid.NewGuid());
                                                        coordinate.ObjectUniqueIdentifier = obj.ItemUniqueIdentifier;
                                                        coordinate.ObjectType = obj.ItemTypeName;
                                                        // Random.Next excludes maxX, so the whole part runs
                                                        // from minX to maxX-1 before the NextDouble fraction
                                                        // is added; a cell of 8 to 11 gives X from 8.0 up to
                                                        // just below 11.0.
                                                        coordinate.X = rnd.Next(minX, maxX) + rnd.NextDouble();
                                                        if (coordinate.X > maxX)
                                                            coordinate.X = maxX;
                                                        coordinate.Y = rnd.Next(minY, maxY) + rnd.NextDouble();
                                                        if (coordinate.Y > maxY)
                                                            coordinate.Y = maxY;
                                                        // Mirrors Y against WorldSize because image rows
                                                        // count down from the top, so row 0 maps to
                                                        // WorldSize; the result is then clamped to
                                                        // 0..WorldSize.
                                                        coordinate.Y = forestImage.WorldSize - coordinate.Y;
                                                        if (coordinate.Y < 0)
                                                            coordinate.Y = 0;
                                                        if (coordinate.Y > forestImage.WorldSize)
                                                            coordinate.Y = forestImage.WorldSize;
                                                        // Whole degrees from -180 to 180 inclusive.
                                                        coordinate.Orientation = rnd.Next(-180, 181);
                                                        objects.Add(coordinate);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // An error while placing objects skips to the next pixel,
                                        // and the objects already added for this pixel stay in the
                                        // list.
                                        continue;
                                    }
                                }
                                else
                                {
                                    removedColorDefinitions.Add(pixelColor);
                                }
                            }
                        }

                        // Skips any padding at the end of the row, since Stride can exceed Width
                        // times four bytes.
                        scan0 += bitmapData.Stride - (bitmapData.Width * 4);
                    }
                }

                image.UnlockBits(bitmapData);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in CreateForest function", ex);
                return new Coordinates();
            }

            return objects;
        }

        /// <summary>
        /// Rescales the definition's objects in place, then gives about remapPercentage percent of
        /// the coordinates a newly rolled object. The Coordinate instances are changed in place,
        /// and only the chosen ones are returned. A chosen coordinate whose roll fits no range
        /// keeps its old object but is still returned. Errors are logged and return an empty list.
        /// </summary>
        public Coordinates RemapForest(ForestDefinition forestDefinition, Coordinates coordinates, decimal remapPercentage)
        {
            forestDefinition.RelatedObjects = RescalePercentage(forestDefinition.RelatedObjects);

            Coordinates newCoordinates = new Coordinates();

            try
            {
                Random rnd = new Random(DateTime.Now.Millisecond + DateTime.Now.Minute + DateTime.Now.Hour + DateTime.Now.Second + DateTime.Now.Day + DateTime.Now.Month);

                foreach (Coordinate coordinate in coordinates)
                {
                    decimal probability = (decimal)Math.Round(rnd.NextDouble() * 100, 1);
                    // The roll is rounded to one decimal and compared inclusively, so 100 takes
                    // every coordinate, and 0 still takes those that roll 0.0.
                    if (probability <= remapPercentage)
                    {
                        decimal randomProbability = (decimal)Math.Round(rnd.NextDouble() * 100, 1);

                        foreach (ArmaObject obj in forestDefinition.RelatedObjects)
                        {
                            if (obj.MinRangeOfProbability <= randomProbability && obj.MaxRangeOfProbability >= randomProbability)
                            {
                                coordinate.ObjectUniqueIdentifier = obj.ItemUniqueIdentifier;
                                coordinate.ObjectType = obj.ItemTypeName;
                                break;
                            }
                        }
                        newCoordinates.Add(coordinate);
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in RemapForest function", ex);
                return new Coordinates();
            }

            return newCoordinates;
        }

        /// <summary>
        /// Copies a clone of inputDefinition's objects and its Probability onto each definition
        /// whose colour is near but not identical; alpha is ignored. Errors are logged and not
        /// rethrown, so definitions updated before a failure stay updated.
        /// </summary>
        public void ApplyToNearestColors(ForestDefinitions forestDefinitions, ForestDefinition inputDefinition)
        {
            try
            {
                foreach (ForestDefinition forestDefinition in forestDefinitions)
                {
                    double r = 0;
                    double g = 0;
                    double b = 0;

                    // This is reset for every definition, so it acts as a fixed threshold: every
                    // definition closer than 20 is updated, not only the nearest.
                    double closestMatch = 20;

                    r = Math.Pow((Convert.ToDouble(forestDefinition.PixelColor.R) - inputDefinition.PixelColor.R), 2.0);
                    g = Math.Pow((Convert.ToDouble(forestDefinition.PixelColor.G) - inputDefinition.PixelColor.G), 2.0);
                    b = Math.Pow((Convert.ToDouble(forestDefinition.PixelColor.B) - inputDefinition.PixelColor.B), 2.0);

                    // Euclidean distance in RGB; (100,150,100) against (110,160,105) gives
                    // sqrt(100+100+25) = 15, which is within range.
                    double distance = Math.Sqrt(b + g + r);
                    // A distance of 0 means the same colour, for example the input definition
                    // itself, and that definition is left alone.
                    if (distance != 0 && distance < closestMatch)
                    {
                        closestMatch = distance;
                        forestDefinition.RelatedObjects = (ArmaObjects)inputDefinition.RelatedObjects.Clone();
                        forestDefinition.Probability = inputDefinition.Probability;
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in ApplyToNearestColors function", ex);
            }
        }

        /// <summary>
        /// Estimates, without randomness, how many objects of each ItemTypeName a full run would
        /// place, summed over all definitions. Normalize changes the definitions' related objects
        /// in place first. Counts are truncated to whole numbers, and any error returns an empty
        /// list without logging.
        /// </summary>
        public ObjectSummaries SimulateResult(ForestDefinitions forestDefinitions)
        {
            try
            {
                long totalObjects = 0;
                ObjectSummaries objSummaries = new ObjectSummaries();
                forestDefinitions = Normalize(forestDefinitions);
                foreach (ForestDefinition forestDef in forestDefinitions)
                {
                    int numberOfObjects = 1;
                    long definitionObjects = 0;
                    // A randomised count uses (Max+1)/2 with integer division: Max 4 gives 2,
                    // below the true mean of 2.5, and Max 1 gives 1 either way.
                    if (forestDef.RandomizeNumberOfObjects)
                    {
                        if (forestDef.MaxNumberOfObjects == 1)
                        {
                            numberOfObjects = 1;
                        }
                        else
                        {
                            numberOfObjects = (forestDef.MaxNumberOfObjects + 1) / 2;
                        }
                    }
                    else
                    {
                        numberOfObjects = forestDef.MaxNumberOfObjects;
                    }
                    // Pixels times chance times objects per pixel: 1000 pixels at Probability 50
                    // with 2 per pixel give 1000.
                    definitionObjects = (long)(forestDef.PixelCount * (forestDef.Probability / 100) * numberOfObjects);
                    totalObjects += definitionObjects;
                    foreach (ArmaObject obj in forestDef.RelatedObjects)
                    {
                        long objectCount = 0;
                        // Splits that total by each object's rescaled percentage, so an object at
                        // 40 percent of 1000 gets 400.
                        objectCount = (long)(definitionObjects * ((double)obj.Probability / 100));
                        bool foundObj = false;
                        // Adds to an existing summary of the same type, so each type used by
                        // several definitions appears only once.
                        foreach (ObjectSummary objSummary in objSummaries)
                        {
                            if (objSummary.ObjectType == obj.ItemTypeName)
                            {
                                objSummary.ObjectCount += objectCount;
                                foundObj = true;
                                break;
                            }
                        }

                        if (!foundObj)
                        {
                            ObjectSummary objSummary = new ObjectSummary();
                            objSummary.ObjectType = obj.ItemTypeName;
                            objSummary.ObjectCount = objectCount;
                            objSummaries.Add(objSummary);
                        }
                    }
                }

                return objSummaries; 
            }
            catch (Exception )
            {
                return new ObjectSummaries();
            }
        }
    }
}

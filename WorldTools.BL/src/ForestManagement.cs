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
        public ForestDefinitions Normalize(ForestDefinitions forestDefinitions)
        {
            foreach (ForestDefinition forestDefinition in forestDefinitions)
            {
                forestDefinition.RelatedObjects = RescalePercentage(forestDefinition.RelatedObjects);
            }

            return forestDefinitions;
        }

        public ArmaObjects RescalePercentage(ArmaObjects armaObjects)
        {
            decimal factor = 0;
            decimal minRangeValue = 0;

            foreach (ArmaObject obj in armaObjects)
            {
                if (obj.Probability != 0)
                {
                    factor += obj.Probability;
                }
            }

            #region Already OK
            if (factor == 100)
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
            if (factor == 0)
            {
                return armaObjects;
            } 
            #endregion

            #region Greater than 100
            if (factor > 100)
            {
                decimal invertedFactor = Math.Round(factor / 100, 3);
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

            #region Less than 100
            if (factor < 100)
            {
                decimal invertedFactor = Math.Round(100 / factor, 3);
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

        public Coordinates CreateForest(ForestDefinitions forestDefinitions, WorldImage forestImage, Color? color)
        {
            Coordinates objects = new Coordinates();
 
            try
            {
                Random rnd = new Random(DateTime.Now.Millisecond + DateTime.Now.Minute + DateTime.Now.Hour + DateTime.Now.Second + DateTime.Now.Day + DateTime.Now.Month);
 
                using Bitmap image = new Bitmap(forestImage.SatImage);
                BitmapData BD = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                List<Color> removedColorDefinitions = new List<Color>();

                unsafe
                {
                    byte* scan0 = (byte*)BD.Scan0.ToPointer();
                    for (int y = 0; y < BD.Height; ++y)
                    {
                        for (int x = 0; x < BD.Width; ++x)
                        {
                            byte blue = *scan0++;
                            byte green = *scan0++;
                            byte red = *scan0++;
                            byte alpha = *scan0++;

                            Color tempColor = Color.FromArgb(alpha, red, green, blue);

                            if (!removedColorDefinitions.Contains(tempColor))
                            {
                                if (color != null)
                                {
                                    Color convertedColor;
                                    convertedColor = (Color)color;
                                    if (color == null || !(convertedColor == tempColor))
                                    {
                                        removedColorDefinitions.Add(tempColor);
                                        continue;
                                    }
                                }
                                ForestDefinition forestDef = forestDefinitions.Find(f => f.PixelColor == tempColor);
                                if (forestDef != null && forestDef.Probability > 0 && forestDef.RelatedObjects.Count > 0)
                                {
                                    try
                                    {
                                        int minX = 0;
                                        int minY = 0;
                                        int maxX = 0;
                                        int maxY = 0;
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
                                            if (Math.Round(rnd.NextDouble() * 100,1) <= (double)forestDef.Probability)
                                            {
                                                decimal randomProbability = (decimal)Math.Round(rnd.NextDouble() * 100,1);
                                                foreach (ArmaObject obj in forestDef.RelatedObjects)
                                                {
                                                    if (obj.MinRangeOfProbability <= randomProbability && obj.MaxRangeOfProbability >= randomProbability)
                                                    {
                                                        Coordinate tempObj = new Coordinate(Guid.NewGuid());
                                                        tempObj.ObjectUniqueIdentifier = obj.ItemUniqueIdentifier;
                                                        tempObj.ObjectType = obj.ItemTypeName;
                                                        tempObj.X = rnd.Next(minX, maxX) + rnd.NextDouble();
                                                        if (tempObj.X > maxX)
                                                            tempObj.X = maxX;
                                                        tempObj.Y = rnd.Next(minY, maxY) + rnd.NextDouble();
                                                        if (tempObj.Y > maxY)
                                                            tempObj.Y = maxY;
                                                        tempObj.Y = forestImage.WorldSize - tempObj.Y;
                                                        if (tempObj.Y < 0)
                                                            tempObj.Y = 0;
                                                        if (tempObj.Y > forestImage.WorldSize)
                                                            tempObj.Y = forestImage.WorldSize;
                                                        tempObj.Orientation = rnd.Next(-180, 181);
                                                        objects.Add(tempObj);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    removedColorDefinitions.Add(tempColor);
                                }
                            }
                        }

                        scan0 += BD.Stride - (BD.Width * 4);
                    }
                }

                image.UnlockBits(BD);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in CreateForest function", ex);
                return new Coordinates();
            }

            return objects;
        }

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

        public void ApplyToNearestColors(ForestDefinitions forestDefinitions, ForestDefinition inputDefinition)
        {
            try
            {
                foreach (ForestDefinition forestDefinition in forestDefinitions)
                {
                    double r = 0;
                    double g = 0;
                    double b = 0;

                    double closestMatch = 20;

                    r = Math.Pow((Convert.ToDouble(forestDefinition.PixelColor.R) - inputDefinition.PixelColor.R), 2.0);
                    g = Math.Pow((Convert.ToDouble(forestDefinition.PixelColor.G) - inputDefinition.PixelColor.G), 2.0);
                    b = Math.Pow((Convert.ToDouble(forestDefinition.PixelColor.B) - inputDefinition.PixelColor.B), 2.0);

                    double temp = Math.Sqrt(b + g + r);
                    if (temp != 0 && temp < closestMatch)
                    {
                        closestMatch = temp;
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
                    long xObjects = 0;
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
                    xObjects = (long)(forestDef.PixelCount * (forestDef.Probability / 100) * numberOfObjects);
                    totalObjects += xObjects;
                    foreach (ArmaObject obj in forestDef.RelatedObjects)
                    {
                        long tempObjects = 0;
                        tempObjects = (long)(xObjects * ((double)obj.Probability / 100));
                        bool foundObj = false;
                        foreach (ObjectSummary objSummary in objSummaries)
                        {
                            if (objSummary.ObjectType == obj.ItemTypeName)
                            {
                                objSummary.ObjectCount += tempObjects;
                                foundObj = true;
                                break;
                            }
                        }

                        if (!foundObj)
                        {
                            ObjectSummary objSummary = new ObjectSummary();
                            objSummary.ObjectType = obj.ItemTypeName;
                            objSummary.ObjectCount = tempObjects;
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

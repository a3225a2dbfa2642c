/*
 * Checks the forest generator on small hand-built inputs. Colour-keyed definitions with weighted
 * objects are normalized, placed on a mask bitmap, remapped, counted, copied to near colours and
 * read from an image. Normalize must run before CreateForest, so object shares sum to 100 and
 * carry consecutive ranges.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using WorldTools.BE;
using WorldTools.BL;
using Xunit;

namespace Library.Tests
{
    public class ForestTests
    {
        /// <summary>
        /// Internal so the placement tests can reuse it. Each call gets a fresh GUID, so objects
        /// that share a type name still differ.
        /// </summary>
        internal static ArmaObject Obj(string type, decimal probability)
        {
            return new ArmaObject { ItemUniqueIdentifier = Guid.NewGuid(), ItemTypeName = type, Description = type, Probability = probability };
        }

        private static ForestDefinition Definition(Color color, decimal probability, params ArmaObject[] objects)
        {
            var definition = new ForestDefinition { PixelColor = color, Probability = probability };
            definition.RelatedObjects.AddRange(objects);
            return definition;
        }

        [Theory]
        [InlineData("50 50", "50 50")]
        [InlineData("20 30", "40 60")]
        [InlineData("100 100", "50 50")]
        [InlineData("1 1 1", "33.3 33.3 33.4")]
        [InlineData("0 0", "0 0")]
        public void NormalizeRescalesEachDefinitionToOneHundred(string given, string expected)
        {
            var objects = given.Split(' ').Select(p => Obj("t", decimal.Parse(p, CultureInfo.InvariantCulture))).ToArray();
            var definitions = new ForestDefinitions { Definition(Color.Red, 100, objects) };

            // Rescaling happens per definition. 20 and 30 sum to 50, so each doubles to 40 and 60.
            // For 1 1 1 the expected 33.4 shows the last share absorbing the rounding, so the
            // total stays exactly 100.
            var result = new ForestManagement().Normalize(definitions)[0].RelatedObjects;

            Assert.Equal(expected, string.Join(" ", result.Select(o => o.Probability.ToString(CultureInfo.InvariantCulture))));
            // Each non-zero object's range must start where the previous one ended, e.g. 0 to 40
            // then 40 to 100. With all zeros nothing is visited and min stays 0.
            decimal min = 0;
            foreach (var obj in result.Where(o => o.Probability != 0))
            {
                Assert.Equal(min, obj.MinRangeOfProbability);
                min = obj.MaxRangeOfProbability;
            }
            Assert.Equal(expected == "0 0" ? 0 : 100, min);
        }

        [Fact]
        public void CreateForestPlacesObjectsOnlyOnColouredPixelsInsideTheWorld()
        {
            // Red pixels sit at (0,0) and (3,2), yellow at (1,1). The black pixels belong to the
            // rock definition, whose probability is 0, so they must place nothing.
            var mask = new Bitmap(4, 3);
            using (var g = Graphics.FromImage(mask)) g.Clear(Color.Black);
            var red = Color.FromArgb(255, 0, 0);
            var yellow = Color.FromArgb(255, 255, 0);
            mask.SetPixel(0, 0, red);
            mask.SetPixel(3, 2, red);
            mask.SetPixel(1, 1, yellow);
            var image = new WorldImage { SatImage = mask, MapMultiplier = 10, WorldSize = 30 };
            var manager = new ForestManagement();
            // Normalizing turns pine's lone 30 into 100, so each coloured pixel gets exactly one
            // object and the counts below are exact.
            var definitions = manager.Normalize(new ForestDefinitions
            {
                Definition(red, 100, Obj("oak", 100)),
                Definition(yellow, 100, Obj("pine", 30)),
                Definition(Color.FromArgb(0, 0, 0), 0, Obj("rock", 100)),
            });

            // Null covers every colour; passing yellow limits the run to yellow pixels.
            var all = manager.CreateForest(definitions, image, null);
            var yellowOnly = manager.CreateForest(definitions, image, yellow);

            Assert.Equal(new[] { "oak", "oak", "pine" }, all.Select(c => c.ObjectType).OrderBy(t => t));
            // X / 10 gives the pixel column. Y counts up from the bottom, so row = (30 - Y) / 10
            // with WorldSize 30 and MapMultiplier 10.
            var cells = all.Select(c => Tuple.Create(c.ObjectType, (int)(c.X / 10), (int)((30 - c.Y) / 10))).ToList();
            Assert.Contains(Tuple.Create("oak", 0, 0), cells);
            Assert.Contains(Tuple.Create("oak", 3, 2), cells);
            Assert.Contains(Tuple.Create("pine", 1, 1), cells);
            Assert.All(all, c => Assert.InRange(c.Y, 0, 30));
            Assert.Equal("pine", Assert.Single(yellowOnly).ObjectType);
        }

        [Fact]
        public void RemapForestGivesEveryCoordinateATemplateObject()
        {
            var coordinates = new Coordinates { new Coordinate(1, 2) { ObjectType = "oak" }, new Coordinate(3, 4) { ObjectType = "oak" } };
            var template = Definition(Color.Red, 100, Obj("birch", 5));

            var result = new ForestManagement().RemapForest(template, coordinates, 100);

            Assert.Equal(2, result.Count);
            Assert.All(result, c => Assert.Equal("birch", c.ObjectType));
            Assert.All(result, c => Assert.Equal(template.RelatedObjects[0].ItemUniqueIdentifier, c.ObjectUniqueIdentifier));
        }

        [Fact]
        public void SimulateResultCountsObjectsByType()
        {
            // 1000 pixels × 50% × 4 objects = 2000, split 75/25 into 1500 oaks and 500 pines. The
            // randomized blue definition adds 300 oaks, fewer than the 500 its maximum would give.
            var fixedCount = Definition(Color.Red, 50, Obj("oak", 75), Obj("pine", 25));
            fixedCount.PixelCount = 1000;
            fixedCount.MaxNumberOfObjects = 4;
            var randomCount = Definition(Color.Blue, 100, Obj("oak", 10));
            randomCount.PixelCount = 100;
            randomCount.MaxNumberOfObjects = 5;
            randomCount.RandomizeNumberOfObjects = true;

            var summaries = new ForestManagement().SimulateResult(new ForestDefinitions { fixedCount, randomCount });

            Assert.Equal(1500 + 300, summaries.GetByObjectDefinition("oak").ObjectCount);
            Assert.Equal(500, summaries.GetByObjectDefinition("pine").ObjectCount);
        }

        [Fact]
        public void ApplyToNearestColorsCopiesObjectsToCloseColoursOnly()
        {
            var source = Definition(Color.FromArgb(100, 100, 100), 40, Obj("oak", 100));
            var near = Definition(Color.FromArgb(110, 100, 100), 0);
            var far = Definition(Color.FromArgb(200, 100, 100), 0);
            var definitions = new ForestDefinitions { source, near, far };

            new ForestManagement().ApplyToNearestColors(definitions, source);
            // Renaming the source object afterwards must not reach near's object, so near is
            // expected to hold its own copy.
            source.RelatedObjects[0].ItemTypeName = "changed";

            Assert.Equal(40, near.Probability);
            Assert.Equal("oak", Assert.Single(near.RelatedObjects).ItemTypeName);
            Assert.Empty(far.RelatedObjects);
            Assert.Equal(0, far.Probability);
        }

        [Fact]
        public void GetDefinitionsFromImageGivesOneDefinitionAColourWithItsPixelCount()
        {
            // 6 pixels: 4 red and 2 blue, giving one definition per distinct colour.
            var mask = new Bitmap(3, 2);
            using (var g = Graphics.FromImage(mask)) g.Clear(Color.Red);
            mask.SetPixel(2, 0, Color.Blue);
            mask.SetPixel(1, 1, Color.Blue);

            var definitions = new ImageManagement().GetDefinitionsFromImage(mask);

            Assert.Equal(2, definitions.Count);
            // FromArgb is needed because Color equality also compares named-colour state, so
            // Color.Red would not match a colour read from a bitmap.
            Assert.Equal(4, definitions.Find(d => d.PixelColor == Color.FromArgb(255, 0, 0)).PixelCount);
            Assert.Equal(2, definitions.Find(d => d.PixelColor == Color.FromArgb(0, 0, 255)).PixelCount);
        }
    }
}

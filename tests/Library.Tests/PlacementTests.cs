/*
 * Checks several placement helpers. These cover game-line formatting under different cultures,
 * WorldImage byte round-trips, shortest angle differences and function-key assignment. They also
 * cover fence cursor movement by single objects and by scripts, plus script verification.
 * ProjectAt gives each placement test a fresh project whose fence cursor starts at a known point.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;
using Xunit;

namespace Library.Tests
{
    /// <summary>
    /// Coordinates, angles, fence placement and scripts.
    /// </summary>
    public class PlacementTests
    {
        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void CoordinateWritesAndReadsTheGameLineUnderAnyCulture(string culture)
        {
            // CurrentCulture is thread-wide, so it is swapped here and restored in finally.
            // Otherwise later tests on this thread would run under German number formatting.
            var previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                var coordinate = new Coordinate { ObjectType = "ca\\walls\\wall", X = 100.25, Y = 50.5, RelativeHeight = 1.5, Direction = 350, Orientation = 20 };

                string line = coordinate.ToArma2(1000, 2000);
                var read = new Coordinate();
                read.FromArmA2(line);

                // Offsets 1000 and 2000 are added to X and Y, and the separators stay invariant
                // dots. Direction 350 plus orientation 20 wraps to 10, written with three
                // decimals.
                Assert.Equal("\"ca\\walls\\wall\";1100.25;2050.5;1.5;10.000;", line);
                Assert.Equal(1100.25, read.X);
                Assert.Equal(2050.5, read.Y);
                Assert.Equal(10, read.Direction);
                Assert.Equal("ca\\walls\\wall", read.ObjectType);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        [Fact]
        public void WorldImageKeepsItsPixelsThroughTheByteArray()
        {
            var image = new WorldImage { SatImage = new Bitmap(3, 2) };
            image.SatImage.SetPixel(2, 1, Color.FromArgb(0, 128, 0));

            // Only the bytes pass between the two images, so the size and the pixel at (2,1) must
            // survive the encoding.
            var copy = new WorldImage { FullImageByteArray = image.FullImageByteArray };

            Assert.Equal(new Size(3, 2), copy.SatImageSize);
            Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), copy.SatImage.GetPixel(2, 1).ToArgb());
        }

        [Theory]
        [InlineData(350, 20, 30)]
        [InlineData(20, 350, -30)]
        [InlineData(90, 270, 180)]
        public void DifferenceBetweenAnglesIsTheShortestTurn(double from, double to, double expected)
        {
            // 350 to 20 crosses zero, giving +30 rather than -330. The reverse gives -30, and a
            // half turn comes out as +180.
            Assert.Equal(expected, CommonFunctions.CalculateDifferenceBetweenAngles(from, to), 6);
        }

        [Fact]
        public void AssignKeyMovesTheKeyAndZeroClearsIt()
        {
            var wall = ForestTests.Obj("wall", 0);
            var fence = ForestTests.Obj("fence", 0);
            var objects = new ArmaObjects { wall, fence };

            // Giving 112 to the fence moves it off the wall, whose FunctionKey drops to 0.
            // Assigning 0 then clears it, and looking up 0 finds nothing even though both objects
            // now hold 0.
            objects.AssignKey(wall.ItemUniqueIdentifier, 112);
            objects.AssignKey(fence.ItemUniqueIdentifier, 112);
            Assert.Same(fence, objects.GetByKey(112));
            Assert.Equal(0, wall.FunctionKey);

            objects.AssignKey(fence.ItemUniqueIdentifier, 0);
            Assert.Null(objects.GetByKey(112));
            Assert.Null(objects.GetByKey(0));
        }

        private static ArmaProject ProjectAt(double x, double y)
        {
            var project = new ArmaProject();
            project.FenceActualCoordinate = new Coordinate(x, y);
            return project;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PlaceObjectMovesTheStartAndAddsTheObjectUnlessGhost(bool ghost)
        {
            var wall = ForestTests.Obj("wall", 0);
            wall.ItemOrientation = 90;

            // The object heads 90 for length 10 at height 2, so the cursor ends 10 along +X at
            // (110,100). The wall sits at the midpoint 105, and its direction 90 plus item
            // orientation 90 gives 180.
            var project = new FencePlacement().PlaceObject(90, 10, 2, wall, ProjectAt(100, 100), Color.Red, ghost);

            Assert.Equal(110, project.FenceActualCoordinate.X, 3);
            Assert.Equal(100, project.FenceActualCoordinate.Y, 3);
            Assert.Equal(90, project.FenceActualDirection);
            if (ghost)
            {
                // A ghost placement still moves the cursor but adds no coordinate.
                Assert.Empty(project.FenceCoordinates);
                return;
            }
            var placed = Assert.Single(project.FenceCoordinates);
            Assert.Equal(105, placed.X, 3);
            Assert.Equal("wall", placed.ObjectType);
            Assert.Equal(2, placed.RelativeHeight);
            Assert.Equal(180, CommonFunctions.FixDirection(placed.Direction, placed.Orientation));
            Assert.Equal(Color.Red.ToArgb(), placed.PlacedObjectColor);
        }

        [Fact]
        public void ScriptPlacesItsObjectsFromTheDirectionClicked()
        {
            var wall = ForestTests.Obj("wall", 0);
            var post = ForestTests.Obj("post", 0);
            post.ItemColor = Color.FromArgb(1, 2, 3);
            // Comment and blank lines are skipped. The Abs line heads north at 0 whatever the
            // clicked 90. The relative line's -90 plus 90 is also north, and commas act as decimal
            // separators, so 1,5 means height 1.5.
            string script = "// corner\r\n" +
                            "InsertObjectAbs(" + wall.ItemUniqueIdentifier + ";0;0;10;Red) //north\r\n" +
                            "\r\n" +
                            "InsertObject(" + post.ItemUniqueIdentifier + ";-90,0;1,5;4;0) //left of east\r\n";

            var project = new FencePlacement().PlaceObject(90, script, ProjectAt(0, 0), new ArmaObjects { wall, post });

            // The post, with 0 as its last field, is expected to take its own ItemColor. Lengths
            // 10 and 4 both run north, so the cursor ends at (0,14).
            Assert.Equal(new[] { "wall", "post" }, project.FenceCoordinates.Select(c => c.ObjectType));
            Assert.Equal(1.5, project.FenceCoordinates[1].RelativeHeight);
            Assert.Equal(post.ItemColor.ToArgb(), project.FenceCoordinates[1].PlacedObjectColor);
            Assert.Equal(0, project.FenceActualCoordinate.X, 3);
            Assert.Equal(14, project.FenceActualCoordinate.Y, 3);
        }

        [Theory]
        [InlineData("// only a comment\n", -1)]
        [InlineData("InsertObjectAbs({0};30.5;0;4;White) //wall\nInsertObject({0};-15;1;2;0)", -1)]
        [InlineData("// start\nInsertObject({0};30;0;4;White)\nInsertObjekt({0};30;0;4;White)", 2)]
        [InlineData("InsertObject(not-a-guid;30;0;4;White)", 0)]
        [InlineData("InsertObject({0};thirty;0;4;White)", 0)]
        [InlineData("InsertObject({0};30;0;4)", 0)]
        public void VerifyScriptReportsTheWrongLine(string script, int wrongLine)
        {
            int line;
            // Placeholders get a new GUID that matches no object, and the valid cases still pass.
            string result = new WorldToolsScript().VerifyScript(string.Format(script, Guid.NewGuid()), out line);

            Assert.Equal(wrongLine, line);
            if (wrongLine < 0)
                Assert.Equal(string.Empty, result);
            else
                Assert.StartsWith("Line " + (wrongLine + 1) + " ", result);
        }
    }
}

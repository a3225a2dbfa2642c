/*
 * Imports a mission file through the import window into the summary, and exports the summary to
 * text with offsets. The import test writes an .sqm or .biedi file, then runs import, elaborate
 * and export in that order. It then checks the summary list and the first parsed coordinate. The
 * export test opens the summary directly and checks the lines written to the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WorldTools;
using WorldTools.BE;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    ///     The mission-file import into the summary, and the summary's export, from the main window.
    /// </summary>
    [Collection("UI")]
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// A unique folder per instance, which Dispose deletes along with the files written into
        /// it.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ImportTests" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Theory]
        // An .sqm item: position {x, height, y}, the type in "vehicle"; by default only items of
        // side "EMPTY" are kept.
        [InlineData("mission.sqm", "class Item0\n{\nposition[]={100.5,20,200.25};\nazimut=90;\nvehicle=\"Land_Oak\";\nside=\"EMPTY\";\n};\n" +
                                   "class Item1\n{\nposition[]={300,0,400};\nvehicle=\"Land_Rock\";\n};\n", "land_oak: 1")]
        // A .biedi object: POSITION "[x, y, ...]", TYPE and AZIMUT.
        [InlineData("map.biedi", "class Arguments\n{\nPOSITION=\"[100.5, 200.25, 0]\";\nTYPE=\"Land_Oak\";\nAZIMUT=\"90\";\n};\n", "land_oak: 1")]
        public void AMissionFileIsImportedIntoTheSummary(string name, string text, string expected)
        {
            using (var ui = new Ui())
            {
                string file = Path.Combine(dir, name);
                File.WriteAllText(file, text);
                var main = new MainForm();
                main.Show();
                Ui.Field<ToolStripMenuItem>(main, "importMissionToolStripMenuItem").PerformClick();
                var import = main.GetInstanceByName("FormImportScript");
                ui.Files.Enqueue(file);
                Ui.Call(import, "btImport_Click", null, EventArgs.Empty);
                Ui.Call(import, "btElaborate_Click", null, EventArgs.Empty);
                // The summary is read only after this export step, which is expected to open it.
                Ui.Call(import, "btExport_Click", null, EventArgs.Empty);

                // Item1 has no side, so only Item0 is kept, and its type is listed in lower case,
                // land_oak. Split allows several expected lines, separated by '|'.
                Assert.Equal(expected.Split('|'), Ui.Field<ListBox>(main.GetInstanceByName("Summary"), "listBoxResults").Items.Cast<string>());
                Coordinate oak = Ui.Field<Coordinates>(import, "coordinates")[0];
                // In .sqm the middle position value is the height, so X and Y come from the first
                // and third values; .biedi gives x and y first. Both files yield 100.5, 200.25 and
                // direction 90.
                Assert.Equal(new[] { 100.5, 200.25, 90 }, new[] { oak.X, oak.Y, oak.Direction });
            }
        }

        [Fact]
        public void TheSummaryExportsOneLineAnObjectWithTheOffsets()
        {
            using (var ui = new Ui())
            {
                var main = new MainForm();
                main.Show();
                main.OpenObjectSummary(new Coordinates
                {
                    new Coordinate(100.5, 200) { ObjectType = "oak", Direction = 90 },
                    new Coordinate(1, 2) { ObjectType = "rock" }
                });
                var summary = main.GetInstanceByName("Summary");
                Ui.Field<NumericUpDown>(summary, "NUDOffsetX").Value = 10;
                Ui.Field<NumericUpDown>(summary, "NUDOffsetY").Value = -5;
                string file = Path.Combine(dir, "objects.txt");
                ui.Files.Enqueue(file);
                Ui.Call(summary, "BTExport_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "oak: 1", "rock: 1" }, Ui.Field<ListBox>(summary, "listBoxResults").Items.Cast<string>());
                // Each object is shifted by the offsets: 100.5 + 10 = 110.5 and 200 - 5 = 195 for
                // oak, 1 + 10 = 11 and 2 - 5 = -3 for rock. The direction is written with three
                // decimals, 90.000 and 0.000.
                Assert.Equal(new[] { "\"oak\";110.5;195;0;90.000;", "\"rock\";11;-3;0;0.000;" }, File.ReadAllLines(file));
            }
        }
    }
}

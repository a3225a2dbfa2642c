/*
 * Runs the forest generator end to end from the main window on a tiny mask. It covers loading and
 * analysing, adding objects to a colour, generating all colours or one into the summary,
 * simulating, remapping, exporting masks, moving a colour's object list and renaming a template.
 * Every test builds the analysed generator through Analysed, and most then add objects through
 * WithObjects. Results are read from controls, and from forms the main window hands out by name.
 * Each instance gets its own temporary folder, which Dispose removes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WorldTools;
using WorldTools.BE;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    ///     The forest generator's jobs, opened from the main window: a 4x2 mask of 6 green pixels
    ///     and 2 red ones on a world of 8 m (2 m a pixel); each colour placed at 100 %, one try a
    ///     pixel, so each pixel gets one object.
    /// </summary>
    [Collection("UI")]
    public class ForestTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance; xUnit builds a new instance for each test, so tests never
        /// share files.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ForestTests" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // Recursive, so exported masks and lists go with the folder.
            Directory.Delete(dir, true);
        }

        private MainForm main;
        private ForestGenerator forest;

        private static ArmaObject Obj(string name)
        {
            // Description and type name are the same word, and later list and summary checks rely
            // on that.
            return new ArmaObject { ItemUniqueIdentifier = Guid.NewGuid(), Description = name, ItemTypeName = name };
        }

        /// <summary>The mask loaded and analysed.</summary>
        private void Analysed(Ui ui)
        {
            // 8 m over a 4-pixel-wide mask gives the 2 m a pixel that the first test reads back.
            ProjectInformations.Project.ProjectImage.WorldSize = 8;
            string mask = Path.Combine(dir, "mask.png");
            using (var bitmap = new Bitmap(4, 2))
            {
                for (int x = 0; x < 4; x++)
                    for (int y = 0; y < 2; y++)
                        bitmap.SetPixel(x, y, x < 3 ? Color.Green : Color.Red);
                bitmap.Save(mask, ImageFormat.Png);
            }
            main = new MainForm();
            main.Show();
            // The three library objects the add windows choose from; the remap test relies on
            // their sorted order oak, pine, rock.
            ProjectInformations.LoadedObjects.AddRange(new[] { Obj("oak"), Obj("rock"), Obj("pine") });
            Ui.Field<ToolStripMenuItem>(main, "forestGeneratorToolStripMenuItem").PerformClick();
            // The menu click opens the generator, which is then found by its form name.
            forest = (ForestGenerator)main.GetInstanceByName("ForestGenerator");
            ui.Files.Enqueue(mask);
            Ui.Call(forest, "BTLoad_Click", null, EventArgs.Empty);
            // Loading comes first, since analysing works on the loaded mask.
            Ui.Call(forest, "BTAnalyze_Click", null, EventArgs.Empty);
        }

        /// <summary>Selects the colour's node (rebuilt by every list refresh).</summary>
        private ForestDefinition Select(Color color)
        {
            var tree = Ui.Field<TreeView>(forest, "treeView");
            // Colours are compared by ToArgb because Color's own equality also compares names, so
            // Color.Green differs from an unnamed colour of the same value.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((ForestDefinition)n.Tag).PixelColor.ToArgb() == color.ToArgb());
            return (ForestDefinition)tree.SelectedNode.Tag;
        }

        /// <summary>
        ///     Through ManageObject ("Add object type"): green gets "oak", red "rock", each at 40 %
        ///     (the only object, so generation rescales it to 100 %); each colour 100 %.
        /// </summary>
        private void WithObjects(Ui ui)
        {
            Analysed(ui);
            foreach (var colour in new[] { Tuple.Create(Color.Green, "oak"), Tuple.Create(Color.Red, "rock") })
            {
                Select(colour.Item1);
                // Set on the node just selected, before its add menu runs.
                Ui.Field<TrackBar>(forest, "trackBarProbability").Value = 1000;
                Ui.Call(forest, "MnuAddClick", null, EventArgs.Empty);
                // The add window is found by its form name once the menu has opened it.
                var add = (ManageObject)main.GetInstanceByName("AddObject");
                var list = Ui.Field<ListBox>(add, "ListBoxObjects");
                list.SelectedItem = list.Items.Cast<ArmaObject>().First(o => o.ItemTypeName == colour.Item2);
                Ui.Field<NumericUpDown>(add, "NUDProbability").Value = 40;
                Ui.Call(add, "BTAdd_Click", null, EventArgs.Empty);
                // Closed so the red pass opens a window of its own instead of reusing the one tied
                // to green.
                add.Close();
            }
        }

        private string[] SummaryLines()
        {
            // One "type: count" line per object type in the open summary.
            return Ui.Field<ListBox>(main.GetInstanceByName("Summary"), "listBoxResults").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void LoadAndAnalyseFindEachColourWithItsShareOfTheMask()
        {
            using (var ui = new Ui())
            {
                Analysed(ui);
                Assert.Equal("2", Ui.Field<Label>(forest, "LBLMetersPerPixel").Text);
                var nodes = Ui.Field<TreeView>(forest, "treeView").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // Color.Green is R:0 G:128 B:0; 6 of 8 pixels is 75.00 %, and 2 of 8 is 25.00 %.
                Assert.Equal(new[] { "R:0 G:128 B:0 (75.00% of total)", "R:255 G:0 B:0 (25.00% of total)" }, nodes);
            }
        }

        [Fact]
        public void ObjectsAddedThroughManageObjectAreCopiesWithTheProbability()
        {
            using (var ui = new Ui())
            {
                WithObjects(ui);
                ArmaObject oak = Select(Color.Green).RelatedObjects.Single();
                Assert.Equal(40m, oak.Probability);
                // The colour holds a copy, so setting its probability leaves the library's object
                // unchanged.
                Assert.NotSame(ProjectInformations.LoadedObjects.First(o => o.ItemTypeName == "oak"), oak);
                Assert.Equal("oak [40%]", Ui.Field<TreeView>(forest, "treeView").SelectedNode.Nodes[0].Text);
            }
        }

        [Fact]
        public void GenerateAllAndOneColourIntoTheSummary()
        {
            using (var ui = new Ui())
            {
                WithObjects(ui);
                Ui.Call(forest, "BTGenerate_Click", null, EventArgs.Empty);
                // One object per pixel at 100 %: 6 oak on the green pixels and 2 rock on the red
                // ones.
                Assert.Equal(new[] { "oak: 6", "rock: 2" }, SummaryLines());

                // Closed first, so the list read next belongs to the summary that the
                // single-colour run opens.
                main.GetInstanceByName("Summary").Close();
                Select(Color.Red);
                Ui.Call(forest, "MnuGenerateSingleColor", null, EventArgs.Empty);
                // Only the selected red colour is generated: its 2 pixels give 2 rock.
                Assert.Equal(new[] { "rock: 2" }, SummaryLines());
            }
        }

        [Fact]
        public void SimulateCountsTheObjectsAGenerationPlaces()
        {
            using (var ui = new Ui())
            {
                WithObjects(ui);
                Ui.Call(forest, "BTSimulate_Click", null, EventArgs.Empty);
                var list = Ui.Field<ListBox>(main.GetInstanceByName("ForestSimulation"), "listBoxResults");
                // The simulation gives the same counts as a generation, 6 oak and 2 rock.
                Assert.Equal(new[] { "oak: 6", "rock: 2" }, list.Items.Cast<string>());
            }
        }

        [Fact]
        public void RemapGivesThePercentageOfTheForestTheTemplatesObjects()
        {
            using (var ui = new Ui())
            {
                WithObjects(ui);
                Ui.Call(forest, "BTGenerate_Click", null, EventArgs.Empty);
                Ui.Call(forest, "BtRemap_Click", null, EventArgs.Empty);
                // The forest's own add-object window stays open, tied to the red colour.
                Select(Color.Red);
                Ui.Call(forest, "MnuAddClick", null, EventArgs.Empty);
                var remap = main.GetInstanceByName("RemapObjects");
                // Opens the window for picking the template's objects.
                Ui.Call(remap, "BTAdd_Click", null, EventArgs.Empty);
                var add = main.GetInstanceByName("RemapAddObject");
                Ui.Field<ListBox>(add, "ListBoxObjects").SelectedIndex = 0;  // "oak", "pine", "rock" sorted
                // Oak is the template's only object, so it is listed at 100 %.
                Ui.Call(add, "BTAdd_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "oak [100%]" }, Ui.Field<ListBox>(remap, "ListBoxTemplate").Items.Cast<string>());
                Ui.Field<NumericUpDown>(remap, "NUDPercentage").Value = 100;
                Ui.Call(remap, "BTRemap_Click", null, EventArgs.Empty);
                // At 100 %, all 8 generated objects, 6 oak and 2 rock, become oak.
                Assert.Equal(new[] { "oak: 8" }, SummaryLines());
            }
        }

        [Fact]
        public void ExportMaskWritesAnImageOfEachTickedType()
        {
            using (var ui = new Ui())
            {
                WithObjects(ui);
                Ui.Call(forest, "BTGenerate_Click", null, EventArgs.Empty);
                Ui.Call(forest, "BTExpPlacementMap_Click", null, EventArgs.Empty);
                var types = Ui.Field<CheckedListBox>(main.GetInstanceByName("Mask"), "listBoxResults");
                // Only rock is ticked, so only a rock image may be written.
                types.SetItemChecked(types.Items.IndexOf("rock"), true);
                // The name given is the base; each ticked type is written beside it as
                // mask_<type>.bmp.
                ui.Files.Enqueue(Path.Combine(dir, "mask.bmp"));
                Ui.Call(main.GetInstanceByName("Mask"), "BTExportSingleFile_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(Path.Combine(dir, "mask_oak.bmp")));
                // A BMP file starts with the two bytes "BM".
                Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(dir, "mask_rock.bmp")), 0, 2));
                using (var image = new Bitmap(Path.Combine(dir, "mask_rock.bmp")))
                {
                    // The red column (x = 3) of the mask, as white pixels on black.
                    var white = Enumerable.Range(0, 8).Where(i => image.GetPixel(i % 4, i / 4).R > 128).Select(i => i % 4);
                    // i runs over the 8 pixels of the 4x2 image, with x = i % 4 and y = i / 4.
                    // Only i = 3 and i = 7, the red column at x = 3, may be white.
                    Assert.NotEmpty(white);
                    Assert.All(white, x => Assert.Equal(3, x));
                }
            }
        }

        [Fact]
        public void ColourObjectsExportedFromOneColourImportIntoAnother()
        {
            using (var ui = new Ui())
            {
                WithObjects(ui);
                string file = Path.Combine(dir, "green.fgt");
                Select(Color.Green);
                ui.Files.Enqueue(file);
                // Green's list, holding only oak, goes to the file.
                Ui.Call(forest, "MnuExportObjectList", null, EventArgs.Empty);
                Select(Color.Red);
                ui.Files.Enqueue(file);
                Ui.Call(forest, "MnuImportObjectList", null, EventArgs.Empty);
                // Single shows that the import replaced red's rock instead of adding oak beside
                // it.
                Assert.Equal("oak", Select(Color.Red).RelatedObjects.Single().ItemTypeName);
            }
        }

        [Theory]
        [InlineData(true, "Birches")]
        [InlineData(false, "Old")]
        public void RenameATemplateThroughRequestName(bool ok, string expected)
        {
            using (var ui = new Ui())
            {
                Analysed(ui);
                Select(Color.Green).DefinitionName = "Old";
                // Runs when the rename dialog opens: it sets the new name, then closes the dialog
                // with OK or Cancel.
                ui.Dialogs.Enqueue(form =>
                {
                    ((RequestName)form).TemplateName = "Birches";
                    // The designer gives BTOk the OK result and BTCancel the Cancel result, so
                    // pressing either closes the modal dialog with that result.
                    Ui.Field<Button>(form, ok ? "BTOk" : "BTCancel").PerformClick();
                });
                Ui.Call(forest, "MnuRenameTemplate", null, EventArgs.Empty);
                // OK applies "Birches"; Cancel leaves "Old".
                Assert.Equal(expected, Select(Color.Green).DefinitionName);
            }
        }
    }
}

/*
 * Drives the main window through its menus. It covers opening every child form, creating, saving
 * and loading projects, editing the object library, placing fences with the direction buttons, and
 * exporting and importing object lists. The helpers start the window, click a menu item by field
 * name, build temp paths and objects, and install a small map project as the current one. Results
 * are read from controls by field name and from the shared project state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WorldTools;
using WorldTools.BE;
using WorldTools.Common;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    ///     The main window's jobs, driven through its menu as the program is used.
    /// </summary>
    [Collection("UI")]
    public class MainFormTests
    {
        private static MainForm Start()
        {
            var main = new MainForm();
            main.Show();
            return main;
        }

        private static void Menu(Form form, string item)
        {
            Ui.Field<ToolStripItem>(form, item).PerformClick();
            Ui.Pump();
        }

        private static string Temp(string name)
        {
            // One folder under the temp path, shared by all tests in the class and created if
            // missing.
            string folder = Path.Combine(Path.GetTempPath(), "EditorTests");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        private static ArmaObject Obj(string description, double length, int key = 0)
        {
            return new ArmaObject
            {
                ItemUniqueIdentifier = Guid.NewGuid(), Description = description, ItemTypeName = description.ToLower(),
                ItemLength = length, ItemColor = Color.Red, FunctionKey = key
            };
        }

        /// <summary>
        ///     A 100x100 map of a 1000 m world as the current project, with two objects (the second on F2).
        /// </summary>
        private static void MapProject()
        {
            var project = new ArmaProject();
            project.ProjectImage.WorldSize = 1000;
            // 100 pixels for 1000 m makes 10 m a pixel.
            project.ProjectImage.SatImage = new Bitmap(100, 100);
            project.ArmaObjects.Add(Obj("Wall", 4));
            project.ArmaObjects.Add(Obj("Gate", 2, 113));
            // Replaces the current project, so a test using it starts from this map alone.
            ProjectInformations.Project = project;
        }

        /// <summary>
        ///     The colour the window shows at the control's top left corner, once drawn.
        /// </summary>
        private static Color Screen(Control control)
        {
            for (int i = 0; i < 10; i++)
            {
                // Ten short waits with event processing give the window time to paint before the
                // screen is read.
                Thread.Sleep(20);
                Application.DoEvents();
            }
            using (var shot = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(shot))
                    graphics.CopyFromScreen(control.PointToScreen(new Point(5, 5)), Point.Empty, shot.Size);
                return shot.GetPixel(0, 0);
            }
        }

        [Fact]
        public void EveryChildFormOpensOnce()
        {
            using (var ui = new Ui())
            {
                MainForm main = Start();
                string[] items = { "objectLibraryToolStripMenuItem", "forestGeneratorToolStripMenuItem", "scriptEditorToolStripMenuItem",
                    "importMissionToolStripMenuItem", "directionsToolStripMenuItem" };
                // Each item is clicked twice, yet the assertion below expects every form exactly
                // once, in first-open order.
                foreach (string item in items.Concat(items))
                    Menu(main, item);
                main.OpenMaskForm();
                main.OpenRemapForm();
                main.OpenObjectSummary(new Coordinates());
                main.OpenForestSimulation(new ObjectSummaries());

                Assert.Empty(ui.Messages);
                Assert.Equal(new[] { "ObjectForm", "ForestGenerator", "ScriptForm", "FormImportScript", "Directions", "Mask", "RemapObjects", "Summary", "ForestSimulation" },
                    main.MdiChildren.Select(child => child.Name));
                Assert.IsType<Directions>(main.GetInstanceByName("Directions"));
                Assert.IsType<ExportMask>(main.GetInstanceByName("Mask"));
                // Nothing here opens "AddObject", so no such child exists.
                Assert.Null(main.GetInstanceByName("AddObject"));
            }
        }

        [Fact]
        public void NewSaveOpenAndOldProject()
        {
            string image = Temp("map.bmp"), saved = Temp("project.wtp"), old = Temp("old.xml");
            // A blank 200x100 image for the new project.
            new Bitmap(200, 100).Save(image);
            // Deleted first, so the File.Exists check proves the save wrote it.
            File.Delete(saved);
            // The old project's map: a red 24-bit BMP.
            var map = new Bitmap(200, 100, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(map))
                graphics.Clear(Color.Red);
            var bmp = new MemoryStream();
            map.Save(bmp, ImageFormat.Bmp);
            // The old project is XML holding the map as a base64 BMP in FullImageByteArray, plus
            // objects that have only a description.
            File.WriteAllText(old, "<?xml version=\"1.0\"?><ArmaProject><ValidProject>true</ValidProject><ProjectImage><WorldSize>5000</WorldSize>" +
                "<FullImageByteArray>" + Convert.ToBase64String(bmp.ToArray()) + "</FullImageByteArray></ProjectImage><ArmaObjects><ArmaObject><Description>Old wall</Description></ArmaObject></ArmaObjects></ArmaProject>\n");
            using (var ui = new Ui())
            {
                MainForm main = Start();
                // Added before the new project, which the saved file later brings back as its only
                // object.
                ProjectInformations.LoadedObjects.Add(Obj("Wall", 4));
                ui.Dialogs.Enqueue(form =>
                {
                    Ui.Field<NumericUpDown>(form, "NUDWorldSize").Value = 2000;
                    Ui.Field<TextBox>(form, "TBImage").Text = image;
                    // Runs when the new-project dialog opens: a 2000 m world, the 200x100 image,
                    // then OK.
                    Ui.Field<Button>(form, "BTOk").PerformClick();
                });
                Menu(main, "newProjectToolStripMenuItem");
                Assert.True(ProjectInformations.Project.ValidProject);
                Assert.Equal(2000, ProjectInformations.Project.ProjectImage.WorldSize);
                // The map box takes the size of the image.
                Assert.Equal(new Size(200, 100), Ui.Field<PictureBox>(main, "pictureBoxMap").Size);

                ui.Files.Enqueue(saved);
                Menu(main, "saveProjectToolStripMenuItem");
                Assert.True(File.Exists(saved));
                // Opened now so its list can be checked after the old project loads.
                Menu(main, "objectLibraryToolStripMenuItem");
                ui.Files.Enqueue(old);
                Menu(main, "openOldProjectToolStripMenuItem");
                Assert.Equal(5000, ProjectInformations.Project.ProjectImage.WorldSize);
                Assert.Equal("Old wall", ProjectInformations.LoadedObjects.Single().Description);
                Assert.Equal(new[] { "Old wall" }, Ui.Field<ListBox>(main.GetInstanceByName("ObjectForm"), "ListBoxObjects").Items.Cast<object>().Select(item => item.ToString()));
                // The map on screen shows the old project's red image.
                Assert.Equal(Color.Red.ToArgb(), Screen(Ui.Field<PictureBox>(main, "pictureBoxMap")).ToArgb());

                ui.Files.Enqueue(saved);
                Menu(main, "openProjectToolStripMenuItem");
                Assert.Equal(2000, ProjectInformations.Project.ProjectImage.WorldSize);
                // Reopening the saved project restores its 2000 m world and its 200-pixel-wide
                // image.
                Assert.Equal(200, ProjectInformations.Project.ProjectImage.SatImage.Width);
                // After opening, the library and the project's object list are one collection, so
                // edits in one show in the other.
                Assert.Same(ProjectInformations.Project.ArmaObjects, ProjectInformations.LoadedObjects);
                Assert.Equal("Wall", ProjectInformations.LoadedObjects.Single().Description);
                // The window title carries the path of the opened file.
                Assert.Equal("WorldTools - " + saved, main.Text);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void ObjectLibraryNewCloneEditDeleteSaveAndFunctionKey()
        {
            using (var ui = new Ui())
            {
                MainForm main = Start();
                Menu(main, "objectLibraryToolStripMenuItem");
                Form library = main.GetInstanceByName("ObjectForm");
                var list = Ui.Field<ListBox>(library, "ListBoxObjects");
                // Sets description and length, then saves the template being edited.
                Action<string, decimal> fill = (description, length) =>
                {
                    Ui.Field<TextBox>(library, "TBTemplateDescription").Text = description;
                    Ui.Field<NumericUpDown>(library, "NUDTemplateLength").Value = length;
                    Ui.Field<Button>(library, "BTTemplateSave").PerformClick();
                };

                Ui.Field<Button>(library, "BTTemplateNew").PerformClick();
                Ui.Field<TextBox>(library, "TBTemplateName").Text = "wall_1";
                Ui.Field<ComboBox>(library, "CBTemplateClassification").SelectedItem = "Fence";
                // The new template is wall_1, Fence, Wall, 4 m.
                fill("Wall", 4);
                Menu(library, "cloneTemplateObjectToolStripMenuItem");
                // The clone is saved as Gate, 2 m.
                fill("Gate", 2);
                // The list is sorted by description, so index 1 is Wall and index 0 is Gate.
                list.SelectedIndex = 1;
                Menu(library, "editTemplateObjectToolStripMenuItem");
                // Wall becomes 6 m long.
                fill("Wall", 6);
                list.SelectedIndex = 0;
                // Gate gets F2, shown as "Gate [F2]".
                Menu(library, "f2ToolStripMenuItem");
                // Editing locks the game filter as well, and the save keeps the function key.
                var gameFilter = Ui.Field<ComboBox>(library, "cbFilterGame");
                Menu(library, "editTemplateObjectToolStripMenuItem");
                Assert.False(gameFilter.Enabled);
                fill("Gate", 2);
                Assert.True(gameFilter.Enabled);
                Assert.Equal(new[] { "Gate [F2]", "Wall" }, list.Items.Cast<object>().Select(item => item.ToString()));
                // The first deletion is declined, so both objects remain.
                ui.Answers.Enqueue(false);
                Menu(library, "deleteTemplateObjectToolStripMenuItem");
                Assert.Equal(2, ProjectInformations.LoadedObjects.Count);
                // The second deletion goes through and removes Gate.
                Menu(library, "deleteTemplateObjectToolStripMenuItem");

                ArmaObject wall = ProjectInformations.LoadedObjects.Single();
                Assert.Same(ProjectInformations.Project.ArmaObjects, ProjectInformations.LoadedObjects);
                // Wall keeps the name and classification set at creation and the 6 m from the
                // edit.
                Assert.Equal(new object[] { "Wall", "wall_1", 6.0, ConstantsEnums.ObjectCategory.Fence },
                    new object[] { wall.Description, wall.ItemTypeName, wall.ItemLength, wall.ItemCategory });
                // Each of the two deletions asked to confirm Gate.
                Assert.Equal(2, ui.Messages.Count(message => message.StartsWith("Confirm object Gate")));
            }
        }

        [Fact]
        public void PlacementByDirectionCustomAngleGhostAndFunctionKey()
        {
            using (var ui = new Ui())
            {
                MapProject();
                MainForm main = Start();
                Menu(main, "directionsToolStripMenuItem");
                Form directions = main.GetInstanceByName("Directions");
                Coordinates placed = ProjectInformations.Project.FenceCoordinates;

                // A click on the map at pixel (50, 20) starts at 500 m east, 800 m north.
                Ui.Call(main, "pictureBoxMap_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 20, 0));
                // The click gave 500, 800 because of 10 m a pixel and y counted up from the
                // bottom: 50 × 10 and (100 − 20) × 10. East then places a 4 m wall centred 2 m on,
                // at 502, 800, facing 90, which ends at 504, 800.
                Ui.Field<Button>(directions, "BtE").PerformClick();
                Ui.Field<NumericUpDown>(directions, "NUDCustomDirection").Value = 180;
                // A custom 180 places the next wall southward, centred at 504, 798, so it ends at
                // 504, 796.
                Ui.Field<Button>(directions, "BTCustomDirection").PerformClick();
                Ui.Shift = true;
                // With Shift held, north moves the end 4 m back to 504, 800 without placing
                // anything, which is why only three objects appear.
                Ui.Field<Button>(directions, "BtN").PerformClick();
                Ui.Shift = false;
                // F2 makes the 2 m gate the current object.
                Ui.PressKey(Ui.Field<ListBox>(main, "listBoxObjects"), Keys.F2);
                // West centres the gate 1 m on, at 503, 800, facing 270.
                Ui.Field<Button>(directions, "BtW").PerformClick();

                Assert.Empty(ui.Messages);
                Assert.Equal(new[] { "wall 502 800 90", "wall 504 798 180", "gate 503 800 270" },
                    placed.Select(c => c.ObjectType + " " + c.X + " " + c.Y + " " + c.Direction));
                // The main list shows each placed coordinate's ToString, in placement order.
                Assert.Equal(placed.Select(c => c.ToString()), Ui.Field<ListBox>(main, "listBoxObjects").Items.Cast<string>());
                Assert.Equal("X: 502  Y: 800", Ui.Field<ToolStripItem>(main, "toolStripStatusCoordinate").Text);
                Assert.Equal("FenceExtended", Ui.Field<ToolStripItem>(main, "toolStripStatusProgram").Text);

                // The map shows each placed object in its colour (red) on the image.
                var map = new Bitmap(100, 100);
                Ui.Field<PictureBox>(main, "pictureBoxMap").DrawToBitmap(map, new Rectangle(0, 0, 100, 100));
                // Pixel (50, 20), where the first wall sits, is drawn in the objects' red.
                Assert.Equal(Color.Red.ToArgb(), map.GetPixel(50, 20).ToArgb());

                // The placed objects are exported through the summary form.
                main.OpenObjectSummary(new Coordinates());
                Menu(main, "exportPlacedObjectsToolStripMenuItem");
                // Two walls and one gate were placed.
                Assert.Equal(new[] { "wall: 2", "gate: 1" }, Ui.Field<ListBox>(main.GetInstanceByName("Summary"), "listBoxResults").Items.Cast<string>());
            }
        }

        [Fact]
        public void ObjectListExportAndImportWithAndWithoutOverwrite()
        {
            string file = Temp("objects.wto");
            using (var ui = new Ui())
            {
                MainForm main = Start();
                ArmaObjects library = ProjectInformations.LoadedObjects;
                library.Add(Obj("Wall", 4));
                library.Add(Obj("Gate", 2));
                ui.Files.Enqueue(file);
                // Exports Wall and Gate; the library is then changed so the imports can show what
                // they keep.
                Menu(main, "exportObjectsToolStripMenuItem");
                library[0].Description = "Changed wall";
                library.RemoveAt(1);

                ui.Files.Enqueue(file);
                ui.Answers.Enqueue(false);
                // Declining to overwrite keeps the changed wall and adds back only the missing
                // Gate.
                Menu(main, "importObjectsToolStripMenuItem");
                Assert.Equal(new[] { "Changed wall", "Gate" }, ProjectInformations.LoadedObjects.Select(o => o.Description));
                ui.Files.Enqueue(file);
                // The second import overwrites, so the file's "Wall" replaces "Changed wall".
                Menu(main, "importObjectsToolStripMenuItem");
                Assert.Equal(new[] { "Gate", "Wall" }, ProjectInformations.LoadedObjects.Select(o => o.Description).OrderBy(d => d));
                // Importing keeps the project's list and the library as one collection.
                Assert.Same(ProjectInformations.Project.ArmaObjects, ProjectInformations.LoadedObjects);
            }
        }
    }
}

/*
 * Tests the script editor, the placement window and the mission import by driving real WinForms
 * windows on a project set up by Open, then clicking buttons, setting controls and calling
 * handlers by name. Open puts a fresh project with the wall and the gate into the static
 * ProjectInformations.Project, shows the main window and opens one child from its menu. Editor
 * builds on Open, and Add and Click build on Editor, so every test starts from the base script.
 * The collection attribute keeps these tests from running in parallel with others in the same
 * collection, which matters because the project, the translations and the program-folder data
 * files are shared.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WorldTools;
using WorldTools.BE;
using WorldTools.Common;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    ///     The script editor and the mission-file import with the data files shipped beside the program.
    /// </summary>
    [Collection("UI")]
    public class ScriptTests : IDisposable
    {
        /// <summary>
        /// Unique temporary folder per test instance, created at construction and removed with its
        /// contents by Dispose.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ScriptTests" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Static fixtures get one Guid per run, and script lines embed it, so expected lines are
        /// built with string.Format from ItemUniqueIdentifier. The length 4 and colour Red appear
        /// verbatim in the Wall's lines.
        /// </summary>
        private static readonly ArmaObject Wall = new ArmaObject { ItemUniqueIdentifier = Guid.NewGuid(), Description = "Wall", ItemTypeName = "wall", ItemLength = 4, ItemColor = Color.Red };
        private static readonly ArmaObject Gate = new ArmaObject { ItemUniqueIdentifier = Guid.NewGuid(), Description = "Gate", ItemTypeName = "gate", ItemLength = 2, ItemColor = Color.Blue };

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        ///     The main window on a valid project with the wall and the gate, and the child opened by that menu item.
        /// </summary>
        private static Form Open(string item, string name, out MainForm main)
        {
            // World size 1000 with a 100 by 100 satellite image gives a project that the menus
            // accept. Each call replaces the global project, so tests do not see each other's
            // objects.
            var project = new ArmaProject();
            project.ProjectImage.WorldSize = 1000;
            project.ProjectImage.SatImage = new Bitmap(100, 100);
            project.ArmaObjects.Add(Wall);
            project.ArmaObjects.Add(Gate);
            ProjectInformations.Project = project;
            main = new MainForm();
            main.Show();
            // Pump runs after the click so the child window is created and registered before
            // GetInstanceByName looks it up.
            Ui.Field<ToolStripItem>(main, item).PerformClick();
            Ui.Pump();
            return main.GetInstanceByName(name);
        }

        private static Form Editor(out RichTextBox box)
        {
            MainForm main;
            Form editor = Open("scriptEditorToolStripMenuItem", "ScriptForm", out main);
            box = Ui.Field<RichTextBox>(editor, "RTBScript");
            // New is clicked first so each editor starts from the base script, with the caret at
            // the start of the text.
            Click(editor, "BTTemplateNew");
            return editor;
        }

        private static void Click(Form form, string button)
        {
            Ui.Field<Button>(form, button).PerformClick();
            // Pumping after every click lets queued UI work finish before the test asserts on the
            // result.
            Ui.Pump();
        }

        /// <summary>
        ///     Adds a line for the object (Gate or Wall) with the mode's radio button and the angle.
        /// </summary>
        private static void Add(Form editor, ArmaObject item, string mode, int angle)
        {
            Ui.Field<ListBox>(editor, "ListBoxObjects").SelectedItem = item;
            // The radio button name chooses the line form: absolute gives InsertObjectAbs, right
            // and left give InsertObject, and left negates the angle.
            Ui.Field<RadioButton>(editor, mode).Checked = true;
            Ui.Field<NumericUpDown>(editor, "NUDAngle").Value = angle;
            Click(editor, "BTAddObject");
        }

        private static string Text(RichTextBox box)
        {
            // Carriage returns are dropped so comparisons do not depend on how the RichTextBox
            // stores line ends.
            return box.Text.Replace("\r", "");
        }

        [Fact]
        public void NewLoadsTheBaseScriptColoured()
        {
            using (new Ui())
            {
                RichTextBox box;
                Editor(out box);
                // Trailing newlines are trimmed from the base file because the editor text ends
                // without them.
                Assert.Equal(File.ReadAllText(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsScriptBase).Replace("\r", "").TrimEnd('\n'), Text(box));
                Assert.StartsWith("//", box.Lines[0]);
                // The first two characters are the comment marker, which must be coloured green.
                box.Select(0, 2);
                Assert.Equal(Color.Green.ToArgb(), box.SelectionColor.ToArgb());
            }
        }

        [Theory]
        [InlineData("radioButtonAbsolute", "InsertObjectAbs({0};30;0;4;Red) //Wall")]
        [InlineData("radioButtonRight", "InsertObject({0};30;0;4;Red) //Wall")]
        [InlineData("radioButtonLeft", "InsertObject({0};-30;0;4;Red) //Wall")]
        public void AnObjectLineIsAddedAtTheCaretAndColoured(string mode, string line)
        {
            using (new Ui())
            {
                RichTextBox box;
                Form editor = Editor(out box);
                Add(editor, Wall, mode, 30);
                // For the Wall at 30 degrees, right gives "InsertObject(guid;30;0;4;Red) //Wall"
                // and left gives -30, so the new line lands first because the caret was at the
                // start.
                Assert.Equal(string.Format(line, Wall.ItemUniqueIdentifier), box.Lines[0]);
                // The angle box is reset to 0 after every add.
                Assert.Equal(0, Ui.Field<NumericUpDown>(editor, "NUDAngle").Value);
                // Twelve characters cover "InsertObject", which is also the start of
                // "InsertObjectAbs", so both forms are checked for blue.
                box.Select(0, 12);
                Assert.Equal(Color.Blue.ToArgb(), box.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void VerifyEnablesSendingOrReportsTheWrongLine()
        {
            using (var ui = new Ui())
            {
                RichTextBox box;
                Form editor = Editor(out box);
                var send = Ui.Field<Button>(editor, "BTSendToDir");
                Add(editor, Wall, "radioButtonRight", 90);
                Click(editor, "BTVerify");
                Assert.True(send.Enabled);
                Assert.Empty(ui.Messages);

                // The invalid line is appended last, so its 1-based line number equals
                // box.Lines.Length, which the message must report.
                box.Text += "\nInsertObject(wall)";
                Click(editor, "BTVerify");
                Assert.False(send.Enabled);
                Assert.StartsWith("Line " + box.Lines.Length + " is not valid: InsertObject(wall)", ui.Messages.Single());
            }
        }

        [Fact]
        public void SaveThenLoad()
        {
            string file = Path.Combine(dir, "script.txt");
            using (var ui = new Ui())
            {
                RichTextBox box;
                Form editor = Editor(out box);
                Add(editor, Gate, "radioButtonAbsolute", 45);
                // A comment line ten phrases long is wider than the editor, so it wraps on screen,
                // and the reload must still give back exactly the text that was saved.
                box.Text += "\n// " + string.Join(" ", Enumerable.Repeat("a description wider than the editor", 10));
                string script = Text(box);
                // The same path is enqueued before saving and again before loading, so both
                // buttons work on one file.
                ui.Files.Enqueue(file);
                Click(editor, "BTTemplateSave");
                Assert.Equal(file, Ui.Field<TextBox>(editor, "TBFileName").Text);
                // Clearing empties the box, so the later equality proves the text came from the
                // file.
                Click(editor, "BTTemplateClear");
                Assert.Equal("", box.Text);

                ui.Files.Enqueue(file);
                Click(editor, "BTLoad");
                Assert.Equal(script, Text(box));
                Assert.Equal(file, Ui.Field<TextBox>(editor, "TBFileName").Text);
                // After loading, Verify must be shown again, and verifying the reloaded script
                // must enable sending with no message.
                Assert.True(Ui.Field<Button>(editor, "BTVerify").Visible);
                Click(editor, "BTVerify");
                Assert.True(Ui.Field<Button>(editor, "BTSendToDir").Enabled);
                Assert.Empty(ui.Messages);

                // A locked file is reported; closing with Yes then saves and closes the editor.
                using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    ui.Files.Enqueue(file);
                    Click(editor, "BTTemplateSave");
                }
                // The check is made after the lock is released; the failed save reports the error
                // and the test continues.
                Assert.Contains(ui.Messages, message => message.StartsWith("Error while saving script"));
                // A path is queued again because closing the editor saves the script.
                ui.Files.Enqueue(file);
                editor.Close();
                Assert.True(editor.IsDisposed);
            }
        }

        [Fact]
        public void SentToThePlacementWindowTheScriptPlacesItsObjects()
        {
            using (var ui = new Ui())
            {
                MainForm main;
                // The placement window is opened first and the editor second from the same main
                // window, so sending has a target.
                Form directions = Open("directionsToolStripMenuItem", "Directions", out main);
                Ui.Field<ToolStripItem>(main, "scriptEditorToolStripMenuItem").PerformClick();
                Form editor = main.GetInstanceByName("ScriptForm");
                Click(editor, "BTTemplateNew");
                // Wall 90 degrees right of the direction clicked, then the gate to the east.
                Add(editor, Wall, "radioButtonRight", 90);
                Add(editor, Gate, "radioButtonAbsolute", 90);
                Click(editor, "BTVerify");
                Click(editor, "BTSendToDir");
                // Sending switches the placement window to script mode.
                Assert.True(Ui.Field<RadioButton>(directions, "RBScript").Checked);

                // The map click at pixel (50, 20) sets the point from which the script places its
                // objects.
                Ui.Call(main, "pictureBoxMap_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 20, 0));
                Click(directions, "BtS");
                Assert.Empty(ui.Messages);
                // Objects are placed in script order. The wall goes at direction 270 and the gate
                // at 90, one unit apart in X on the same Y.
                Assert.Equal(new[] { "wall 498 800 270", "gate 497 800 90" },
                    ProjectInformations.Project.FenceCoordinates.Select(c => c.ObjectType + " " + c.X + " " + c.Y + " " + c.Direction));
            }
        }

        [Fact]
        public void UpdatedDefinitionsNameTheImportedObjectsAndAreLoadedAtTheNextStart()
        {
            string urlFile = ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTemplateUrl;
            string translations = ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTranslations;
            string shipped = File.ReadAllText(urlFile), sqm = Path.Combine(dir, "mission.sqm");
            File.WriteAllText(sqm, "class Item0\n{\nposition[]={10,0,20};\nvehicle=\"Land_Fir\";\nside=\"EMPTY\";\n};\n");
            // Binding to port 0 asks the system for a free port, which is read and released so
            // that HttpListener can claim it.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            using (var server = new HttpListener())
            using (var ui = new Ui())
            {
                try
                {
                    server.Prefixes.Add(url);
                    server.Start();
                    // The server answers exactly one request, with a single definition line in
                    // "name;path" form.
                    Task.Run(() =>
                    {
                        var context = server.GetContext();
                        byte[] body = System.Text.Encoding.UTF8.GetBytes("Land_Fir;ca\\plants\\fir\n");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    });
                    // The shipped URL file is pointed at the local server, and the finally block
                    // restores its text.
                    File.WriteAllText(urlFile, url + "ObjectTranslations.txt");
                    MainForm main;
                    Form import = Open("importMissionToolStripMenuItem", "FormImportScript", out main);
                    Ui.Call(import, "BtUpdateFromWeb_Click", null, EventArgs.Empty);
                    // Updating from the web must write the translations file in the program
                    // folder.
                    Assert.True(File.Exists(translations));

                    ui.Files.Enqueue(sqm);
                    Ui.Call(import, "btImport_Click", null, EventArgs.Empty);
                    // After import and elaboration, the sqm vehicle Land_Fir is turned into the
                    // downloaded path.
                    Ui.Call(import, "btElaborate_Click", null, EventArgs.Empty);
                    Assert.Equal("ca\\plants\\fir", Ui.Field<Coordinates>(import, "coordinates").Single().ObjectType);
                    // The update first asks for confirmation and the elaboration then reports Ok,
                    // and no other message is shown.
                    Assert.Equal(new[] { "Did you confirm download of the newer file from DevHeaven.net?", "Ok" }, ui.Messages);

                    // The loaded translations are emptied, then a main window is created and
                    // disposed, to show that constructing it reads the saved file. The lookup
                    // works with the lower-case name.
                    ProjectInformations.LoadedObjectTranslations = new ObjectTranslations();
                    new MainForm().Dispose();
                    Assert.Equal("ca\\plants\\fir", ProjectInformations.LoadedObjectTranslations.ObjectToFile("land_fir"));
                }
                finally
                {
                    // The URL file is restored and the downloaded and temporary translation files
                    // are removed, even when an assertion fails.
                    File.WriteAllText(urlFile, shipped);
                    File.Delete(translations);
                    File.Delete(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTempTranslations);
                }
            }
        }

        [Fact]
        public void GetScriptForV3OpensTheShippedScript()
        {
            // Under Mono the form opens the file with the xdg-open first on PATH.
            string opener = Path.Combine(dir, "xdg-open"), opened = Path.Combine(dir, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            // The fake opener writes its first argument into the "opened" file so the test can
            // read which file was opened.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            // The script needs the execute bit before PATH can run it.
            Process.Start(new ProcessStartInfo("chmod", "+x " + opener) { UseShellExecute = false }).WaitForExit();
            using (new Ui())
            {
                try
                {
                    // Putting the temporary folder first in PATH makes the fake opener the one
                    // that is found. The finally block restores the old PATH.
                    Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
                    MainForm main;
                    Ui.Call(Open("importMissionToolStripMenuItem", "FormImportScript", out main), "btGetScript_Click", null, EventArgs.Empty);
                    // The opener runs in its own process, so the test polls for up to 100 times
                    // 100 ms, about ten seconds, for its output.
                    for (int i = 0; i < 100 && !File.Exists(opened); i++)
                        Thread.Sleep(100);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
            string script = File.ReadAllText(opened).Trim();
            Assert.Equal(ConstantsEnums.WorldToolsFolder + "ImportObjectsAbsHeight.vis", script);
            // The opened file must be the shipped import script, whose text holds the column
            // header for type, position, height and direction.
            Assert.Contains("\"type\";x;y;height;direction;", File.ReadAllText(script));
        }
    }
}

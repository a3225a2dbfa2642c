using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;

namespace WorldTools
{
    /// <summary>
    /// MDI parent of every child form: the menu that opens them, the project files, the object
    /// library's import and export, and the map of the placed objects with a status bar.
    /// </summary>
    public partial class MainForm : Form
    {
        private const string ProjectFilter = "WorldTools project|*.wtp|All files|*.*";
        private const string ObjectsFilter = "Object list (compressed)|*.wto|Object list (XML)|*.xml|All files|*.*";

        private readonly ProjectManagement projectManagement = new ProjectManagement();
        private readonly ObjectsManagement objectsManagement = new ObjectsManagement();

        // The map as drawn: a 32-bit copy, made when the project is shown, since Mono draws
        // nothing of a 24-bit bitmap (an old project's BMP) onto the window.
        private Bitmap mapImage;

        public MainForm()
        {
            InitializeComponent();

            // The object library in use is the project's own list.
            ProjectInformations.LoadedObjects = ProjectInformations.Project.ArmaObjects;

            // The translations saved by the mission-file import, when there are some.
            string translations = ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTranslations;
            if (File.Exists(translations))
            {
                try
                {
                    ProjectInformations.LoadedObjectTranslations = new ObjTranslationManagement().LoadObjectTranslations(translations);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load the object translations\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ConstantsEnums.Nlogger.ErrorException("Error while loading the object translations", ex);
                }
            }
            ShowProject();
        }

        #region Child forms

        /// <summary>
        /// The open child form with that Name, or null.
        /// </summary>
        public Form GetInstanceByName(string name)
        {
            foreach (Form child in MdiChildren)
            {
                if (child.Name == name && !child.IsDisposed)
                    return child;
            }
            return null;
        }

        /// <summary>
        /// Opens the child with that name once: a second call shows the open one.
        /// </summary>
        internal Form OpenChild(string name, Func<Form> create)
        {
            Form child = GetInstanceByName(name);
            try
            {
                if (child == null)
                {
                    child = create();
                    child.Name = name;
                    child.MdiParent = this;
                }
                child.Show();
                child.Activate();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open the window\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error while opening " + name, ex);
            }
            return child;
        }

        public void OpenObjectSummary(Coordinates coordinates)
        {
            OpenChild("Summary", () => new SummaryForm(coordinates));
        }

        public void OpenForestSimulation(ObjectSummaries summaries)
        {
            OpenChild("ForestSimulation", () => new ForestSimulation(summaries));
        }

        public void OpenMaskForm()
        {
            OpenChild("Mask", () => new ExportMask());
        }

        public void OpenRemapForm()
        {
            OpenChild("RemapObjects", () => new RemapObjects());
        }

        private void objectLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChild("ObjectForm", () => new ObjectForm());
        }

        private void forestGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChild("ForestGenerator", () => new ForestGenerator());
        }

        private void scriptEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChild("ScriptForm", () => new ScriptForm());
        }

        private void importMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChild("FormImportScript", () => new FormImportScript());
        }

        /// <summary>
        /// Directions raises its four events without checking for subscribers, so every new one
        /// is subscribed before it is shown.
        /// </summary>
        private void directionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChild("Directions", () =>
            {
                var directions = new Directions();
                directions.RepaintImageEvent += RepaintMap;
                directions.RepaintOutputEvent += RefreshPlacedObjects;
                directions.ActualCoordinateEvent += ShowActualCoordinate;
                directions.ProgramStatusEvent += ShowProgramStatus;
                return directions;
            });
        }

        #endregion

        #region Project

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var properties = new ProjectProperties())
            {
                if (properties.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    WorldImage projectImage = new ImageManagement().LoadImage(properties.ImageFileName);
                    projectImage.WorldSize = properties.WorldSize;

                    // The new project keeps the object library in use.
                    var project = new ArmaProject();
                    project.ProjectImage = projectImage;
                    project.ArmaObjects = ProjectInformations.LoadedObjects;
                    ProjectInformations.Project = project;
                    ShowProject();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to create the project\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ConstantsEnums.Nlogger.ErrorException("Error while creating the project", ex);
                }
            }
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProject(ProjectFilter, fileName =>
            {
                ArmaProject project = projectManagement.LoadProject(fileName);
                project.FileName = fileName;
                return project;
            });
        }

        private void openOldProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProject("Old WorldTools project (XML)|*.xml|All files|*.*", projectManagement.LoadOldProject);
        }

        private void OpenProject(string filter, Func<string, ArmaProject> load)
        {
            var openFile = new OpenFileDialog {CheckFileExists = true, Filter = filter};
            if (openFile.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                ProjectInformations.Project = load(openFile.FileName);
                ProjectInformations.LoadedObjects = ProjectInformations.Project.ArmaObjects;
                ShowProject();
                ReopenObjectForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open the project\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error while opening the project", ex);
            }
        }

        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ProjectInformations.Project.FileName))
            {
                saveProjectAsToolStripMenuItem_Click(sender, e);
                return;
            }
            SaveProject(null);
        }

        private void saveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveFile = new SaveFileDialog {AddExtension = true, DefaultExt = "wtp", Filter = ProjectFilter};
            if (saveFile.ShowDialog() == DialogResult.OK)
                SaveProject(saveFile.FileName);
        }

        /// <summary>
        /// Saves under that name, or under the project's own when it is null.
        /// </summary>
        private void SaveProject(string fileName)
        {
            try
            {
                ProjectInformations.Project.ArmaObjects = ProjectInformations.LoadedObjects;
                if (fileName == null)
                    projectManagement.SaveProject(ProjectInformations.Project);
                else
                    projectManagement.SaveProject(ProjectInformations.Project, fileName);
                ShowTitle();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save the project\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error while saving the project", ex);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Objects

        /// <summary>
        /// Adds the objects of a list file to the library; the user chooses whether the ones with
        /// the same identifier are overwritten.
        /// </summary>
        private void importObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var openFile = new OpenFileDialog {CheckFileExists = true, Filter = ObjectsFilter};
            if (openFile.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                ArmaObjects imported = objectsManagement.LoadArmaObjectsFromFile(openFile.FileName, IsXml(openFile.FileName));
                bool overwrite = MessageBox.Show("Overwrite the objects of the library that have the same identifier?",
                    "Import objects", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                ProjectInformations.LoadedObjects = objectsManagement.ImportTemplate(imported, ProjectInformations.LoadedObjects, overwrite);
                ProjectInformations.Project.ArmaObjects = ProjectInformations.LoadedObjects;
                ReopenObjectForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to import the objects\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error while importing the objects", ex);
            }
        }

        /// <summary>
        /// An open library window is opened again, to list the objects of the library in use.
        /// </summary>
        private void ReopenObjectForm()
        {
            Form objectForm = GetInstanceByName("ObjectForm");
            if (objectForm != null)
            {
                objectForm.Close();
                objectLibraryToolStripMenuItem_Click(this, EventArgs.Empty);
            }
        }

        private void exportObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveFile = new SaveFileDialog {AddExtension = true, DefaultExt = "wto", Filter = ObjectsFilter};
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                objectsManagement.SaveTemplateObjects(saveFile.FileName, ProjectInformations.LoadedObjects, IsXml(saveFile.FileName));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to export the objects\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error while exporting the objects", ex);
            }
        }

        /// <summary>
        /// Object lists named .xml are plain XML, the others compressed.
        /// </summary>
        private static bool IsXml(string fileName)
        {
            return string.Equals(Path.GetExtension(fileName), ".xml", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The placed objects are exported as the generated ones are, through the summary form; an
        /// open summary of other objects is replaced.
        /// </summary>
        private void exportPlacedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form summary = GetInstanceByName("Summary");
            if (summary != null)
                summary.Close();
            OpenObjectSummary(ProjectInformations.Project.FenceCoordinates);
        }

        #endregion

        #region Map and status

        /// <summary>
        /// Shows the project just made current: its map, its placed objects and where the next
        /// placement starts.
        /// </summary>
        private void ShowProject()
        {
            ShowTitle();
            Bitmap image = ProjectInformations.Project.ProjectImage.SatImage;
            mapImage = image == null ? null : new Bitmap(image);
            RepaintMap();
            RefreshPlacedObjects();
            ShowActualCoordinate(ProjectInformations.Project.FenceActualCoordinate.X, ProjectInformations.Project.FenceActualCoordinate.Y);
        }

        private void ShowTitle()
        {
            Text = string.IsNullOrEmpty(ProjectInformations.Project.FileName)
                ? "WorldTools"
                : "WorldTools - " + ProjectInformations.Project.FileName;
        }

        private void RepaintMap()
        {
            Bitmap image = ProjectInformations.Project.ProjectImage.SatImage;
            pictureBoxMap.Size = image == null ? Size.Empty : image.Size;
            pictureBoxMap.Invalidate();
        }

        private void RefreshPlacedObjects()
        {
            listBoxObjects.BeginUpdate();
            listBoxObjects.Items.Clear();
            foreach (Coordinate coordinate in ProjectInformations.Project.FenceCoordinates)
                listBoxObjects.Items.Add(coordinate.ToString());
            listBoxObjects.EndUpdate();
        }

        private void ShowActualCoordinate(double x, double y)
        {
            toolStripStatusCoordinate.Text = "X: " + x + "  Y: " + y;
        }

        private void ShowProgramStatus(ConstantsEnums.ProgramStatus programStatus)
        {
            toolStripStatusProgram.Text = programStatus.ToString();
        }

        /// <summary>
        /// Pixels per metre of the map on each axis; world Y grows northwards, the image's rows
        /// southwards.
        /// </summary>
        private static SizeF MapScale(WorldImage image)
        {
            return new SizeF((float)image.SatImage.Width / image.WorldSize, (float)image.SatImage.Height / image.WorldSize);
        }

        /// <summary>
        /// The map image, each placed object as a segment of its length along its direction in the
        /// colour it was placed with, and a circle where the next placement starts.
        /// </summary>
        private void pictureBoxMap_Paint(object sender, PaintEventArgs e)
        {
            WorldImage image = ProjectInformations.Project.ProjectImage;
            if (mapImage == null || !ProjectInformations.Project.ValidProject)
                return;
            e.Graphics.DrawImage(mapImage, 0, 0, mapImage.Width, mapImage.Height);
            SizeF scale = MapScale(image);

            foreach (Coordinate coordinate in ProjectInformations.Project.FenceCoordinates)
            {
                double radians = coordinate.Direction * Math.PI / 180;
                double halfX = coordinate.PlacedObjectSize / 2 * Math.Sin(radians);
                double halfY = coordinate.PlacedObjectSize / 2 * Math.Cos(radians);
                using (var pen = new Pen(Color.FromArgb(coordinate.PlacedObjectColor), 2))
                {
                    e.Graphics.DrawLine(pen,
                        (float)(coordinate.X - halfX) * scale.Width, (float)(image.WorldSize - coordinate.Y + halfY) * scale.Height,
                        (float)(coordinate.X + halfX) * scale.Width, (float)(image.WorldSize - coordinate.Y - halfY) * scale.Height);
                }
            }

            Coordinate actual = ProjectInformations.Project.FenceActualCoordinate;
            e.Graphics.DrawEllipse(Pens.Red, (float)actual.X * scale.Width - 3, (float)(image.WorldSize - actual.Y) * scale.Height - 3, 6, 6);
        }

        /// <summary>
        /// A click on the map sets where the next placement starts, in world metres. Like a ghost
        /// placement it is a relocation, so the next placement is not checked against the last
        /// direction.
        /// </summary>
        private void pictureBoxMap_MouseClick(object sender, MouseEventArgs e)
        {
            WorldImage image = ProjectInformations.Project.ProjectImage;
            if (image.SatImage == null || !ProjectInformations.Project.ValidProject)
                return;
            SizeF scale = MapScale(image);
            var coordinate = new Coordinate();
            coordinate.X = e.X / scale.Width;
            coordinate.Y = image.WorldSize - e.Y / scale.Height;
            ProjectInformations.Project.FenceActualCoordinate = coordinate;
            ProjectInformations.Project.Relocated = true;
            ShowActualCoordinate(coordinate.X, coordinate.Y);
            pictureBoxMap.Invalidate();
        }

        #endregion
    }
}

/*
 * Loads a colour-coded mask image into the shared project, turns each colour into a definition
 * that holds placeable objects with probabilities, and lets the user edit those definitions in a
 * tree before generating or simulating placement. Data flows from BTLoad into
 * ProjectInformations.Project.ForestImage, then RefreshImage counts colours and sets validImage,
 * BTAnalyze builds ForestDefinitions from the bitmap, and LoadList rebuilds the tree from those
 * definitions. Selecting a node makes UpdateListVisualization push that node's values into the
 * probability track bar, the count box and the checkbox, and their change handlers write edits
 * back into the node's Tag object. The buttons enforce the order load, analyze, then generate or
 * simulate: each step enables the next, and a failed or invalid load disables them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;

namespace WorldTools
{
    public partial class ForestGenerator : Form
    {
        /// <summary>
        /// Boolean to identify if the current image has a valid number of colors
        /// </summary>
        private bool validImage;

        /// <summary>
        /// Clipboard for the context menu: MnuCopyClick fills it with the Clone of a definition's
        /// object list, and MnuPasteClick assigns a Clone of it to the target definition. LoadList
        /// enables every "Paste objects" item only while it holds at least one object.
        /// </summary>
        private ArmaObjects copiedObjects = new ArmaObjects();

        public ForestGenerator()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Builds the preview and the tree from whatever the project already holds, so reopening
        /// the form shows an existing project rather than an empty one.
        /// </summary>
        private void ForestGenerator_Load(object sender, EventArgs e)
        {
            RefreshImage();
            LoadList();

            // This runs after RefreshImage because ValidImage(false) inside it disables Generate
            // and Simulate; checking afterwards turns them back on whenever definitions exist.
            if (ProjectInformations.Project.ForestDefinitions.Count > 0)
            {
                BTGenerate.Enabled = true;
                BTSimulate.Enabled = true;
            }
        }

        /// <summary>
        /// Called when the forest mask image is load, first check if its anble to load and then refresh and load the image
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unused</param>
        private void BTLoad_Click(object sender, EventArgs e)
        {
            // CheckFileExists makes the dialog refuse a path that is not on disk, so LoadImage
            // only receives existing files.
            var openFile = new OpenFileDialog {CheckFileExists = true};
            openFile.Filter =
                "Image Files (JPEG,GIF,BMP,PNG)|*.jpg;*.jpeg;*.gif;*.bmp;*.png|JPEG Files(*.jpg;*.jpeg)|*.jpg;*.jpeg|GIF Files(*.gif)|*.gif|BMP Files(*.bmp)|*.bmp|PNG files(*.png)|*.png|All files|*.*";

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Disables Analyze, Generate and Simulate before loading, so they stay off while
                // the load runs and after a failure; RefreshImage re-enables Analyze only when the
                // colour count passes.
                ValidImage(false);

                var imageManager = new ImageManagement();

                try
                {
                    Cursor = Cursors.WaitCursor;

                    ProjectInformations.Project.ForestImage = imageManager.LoadImage(openFile.FileName);
                    // World units per mask pixel, derived from the main project image's world
                    // size. For example, a world size of 10240 with a 2048-pixel-wide mask gives
                    // 5. CreateImageOverlay divides coordinates by this value to map them back to
                    // pixels.
                    ProjectInformations.Project.ForestImage.MapMultiplier = ProjectInformations.Project.ProjectImage.WorldSize/ProjectInformations.Project.ForestImage.SatImageSize.Width;
                    ProjectInformations.Project.ForestImage.WorldSize = ProjectInformations.Project.ProjectImage.WorldSize;
                    // The drawing area starts at the image's own size; RefreshImage and SetZoom
                    // size the preview from it, multiplied by the zoom level.
                    ProjectInformations.Project.ForestImage.DrawingAreaSize = ProjectInformations.Project.ForestImage.SatImageSize;
                    // The same width ratio appears in both the status bar and the group box label,
                    // so both read the same value after a load.
                    TSLMetersPerPixel.Text = (ProjectInformations.Project.ForestImage.WorldSize / ProjectInformations.Project.ForestImage.SatImageSize.Width).ToString();
                    LBLMetersPerPixel.Text = (ProjectInformations.Project.ForestImage.WorldSize / ProjectInformations.Project.ForestImage.SatImageSize.Width).ToString();

                    // Old definitions describe the colours of the previous mask, so they are
                    // discarded along with any objects attached to them. The tree is then rebuilt
                    // with only its root node.
                    ProjectInformations.Project.ForestDefinitions = new ForestDefinitions();
                    LoadList();

                    // Since the tree now holds only the root node, no ForestDefinition or
                    // ArmaObject can be selected, and these resets have no node to write into.
                    NUDMaxObj.Value = 1;
					SetProbabilityValue(0);
					// Setting the value to 1 raises ValueChanged only if it was different, and in
					// that case SetZoom resizes the preview to the unzoomed drawing area.
					trackBar1.Value = 1;

                    // RefreshImage decides validity from the colour count, shows the image and
                    // recalculates the zoom range for the new width.
                    RefreshImage();

                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // On failure the project keeps no forest image, so RefreshImage then hits the
                    // null image and its own catch resets the preview to an empty 512x512 area
                    // with zoom fixed at 1.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ConstantsEnums.Nlogger.ErrorException("Error in load forest", ex);
                    ProjectInformations.Project.ForestImage = null;
                    TSSColorCount.Text = "-";
                    TSLMetersPerPixel.Text = "-";
                    LBLMetersPerPixel.Text = "-";
                    NUDMaxObj.Value = 1;
                    SetProbabilityValue(0);
                    trackBar1.Value = 1;
                    LoadList();
                    RefreshImage();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Called when the forest mask image is cleared, first clear the actual values and then refresh and clear the image and the list
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unsued</param>
        private void BTClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Image and definitions are replaced with new empty instances rather than null, so
                // later reads of ForestImage and ForestDefinitions.Count have an object to work
                // on.
                ProjectInformations.Project.ForestImage = new WorldImage();
                ProjectInformations.Project.ForestDefinitions = new ForestDefinitions();

                TSSColorCount.Text = "-";
                TSLMetersPerPixel.Text = "-";
                LBLMetersPerPixel.Text = "-";

                NUDMaxObj.Value = 1;
                SetProbabilityValue(0);
                trackBar1.Value = 1;

                RefreshImage();
                LoadList();
                // Called after RefreshImage so that this disabling overrides any enabling
                // RefreshImage did, and so clicks on the preview are ignored until a new image is
                // loaded.
                ValidImage(false);
            }
            catch
            { }
        }

        /// <summary>
        /// Analyze forest mask image to find colors and colors ocurrence, .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTAnalyze_Click(object sender, EventArgs e)
        {
            try
            {
                // With definitions already present, answering No keeps them: the buttons are
                // switched exactly as a finished analysis would switch them. The second button,
                // No, is the default answer.
                if(ProjectInformations.Project.ForestDefinitions.Count > 0)
                    if(MessageBox.Show("A forest project seems to be already available on map. Discard actual project?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        BTAnalyze.Enabled = false;
                        BTGenerate.Enabled = true;
                        BTSimulate.Enabled = true;
                        return;
                    }


                Cursor = Cursors.WaitCursor;

                var imageManager = new ImageManagement();

                // The definitions are rebuilt from the mask bitmap, replacing the current list and
                // every object assigned to it.
                ProjectInformations.Project.ForestDefinitions = imageManager.GetDefinitionsFromImage(ProjectInformations.Project.ForestImage.SatImage);

                LoadList();

                Cursor = Cursors.Default;

                // Analysis is one-shot: Analyze stays off until a new load re-validates the image,
                // while generation and simulation become available.
                BTAnalyze.Enabled = false;
                BTGenerate.Enabled = true;
                BTSimulate.Enabled = true;
            }
            catch (Exception ex)
            {
                // Errors are only logged here; the buttons keep their previous state, so Generate
                // stays disabled if analysis never finished.
                Cursor = Cursors.Default;
                    ConstantsEnums.Nlogger.ErrorException("Error in analyze forest", ex);
            }
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Every context-menu handler acts on treeView.SelectedNode, so selecting the node
            // under the pointer on any button press makes a right-click act on the node that was
            // clicked. Over empty space GetNodeAt returns null and the selection is cleared.
            treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Called when the track in control params changed value
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unused</param>
        private void trackBarProbability_ValueChanged(object sender, EventArgs e)
        {
            // Track units are tenths of a percent on a 0–1000 scale, so a value of 375 is shown
            // and stored as 37.5 %. Edits apply only while the placement box is visible, which
            // UpdateListVisualization allows only for definition and object nodes.
            if (GBPlacement.Visible)
            {
                label4.Text = Math.Round(Convert.ToDecimal(trackBarProbability.Value)/10, 1) + " %";

            if (treeView.SelectedNode == null)
                return;

            try
            {
                // For a colour node, the stored probability changes the label that
                // GenerateDefinitionName builds, so the text is regenerated. The swatch is looked
                // up again by the definition id key that LoadList registered, and zero probability
                // greys the node.
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    ((ForestDefinition)treeView.SelectedNode.Tag).Probability = Math.Round(Convert.ToDecimal(trackBarProbability.Value) / 10, 1);
					treeView.SelectedNode.Text = GenerateDefinitionName(((ForestDefinition)treeView.SelectedNode.Tag));
                    treeView.SelectedNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(((ForestDefinition)treeView.SelectedNode.Tag).ForestDefinitionId.ToString());
                    treeView.SelectedNode.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(((ForestDefinition)treeView.SelectedNode.Tag).ForestDefinitionId.ToString());

                    if (((ForestDefinition)treeView.SelectedNode.Tag).Probability == 0)
                    {
                        treeView.SelectedNode.ForeColor = Color.Gray;
                    }
                    else
                    {
                        treeView.SelectedNode.ForeColor = Color.Black;
                    }
                }
                // For an object node the label is rebuilt as "Description [p%]", and the icon
                // switches between red.gif at zero and green.gif otherwise, the same rule LoadList
                // uses.
                if (treeView.SelectedNode.Tag is ArmaObject)
                {
                    ((ArmaObject)treeView.SelectedNode.Tag).Probability = Math.Round(Convert.ToDecimal(trackBarProbability.Value) / 10, 1);
                    treeView.SelectedNode.Text = ((ArmaObject)treeView.SelectedNode.Tag).Description + " [" + ((ArmaObject)treeView.SelectedNode.Tag).Probability + "%]";

                    if(((ArmaObject)treeView.SelectedNode.Tag).Probability == 0)
                    {
                        treeView.SelectedNode.ImageKey = "red.gif";
                        treeView.SelectedNode.SelectedImageKey = "red.gif";
                        treeView.SelectedNode.ForeColor = Color.Gray;
                    }
                    else
                    {
                        treeView.SelectedNode.ImageKey = "green.gif";
                        treeView.SelectedNode.SelectedImageKey = "green.gif";
                        treeView.SelectedNode.ForeColor = Color.Black;
                    }
                }
            }
            catch
            { }
            }
        }

        /// <summary>
        /// Called when user clicks on the map to select color
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unused</param>
        private void preview_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicks are ignored until RefreshImage or a load has marked the image valid.
                if (!validImage)
                    return;

				var coord = new Coordinate();
				// The preview is stretched by the zoom factor, so integer division maps control
				// coordinates back to mask pixels. For example, at zoom 3 a click at (300, 150)
				// reads pixel (100, 50).
				coord.X = e.X / trackBar1.Value;
				coord.Y = e.Y / trackBar1.Value;

                // GetPixel throws for a point outside the bitmap; the empty catch below turns such
                // a click into a no-op.
                var color = ProjectInformations.Project.ForestImage.SatImage.GetPixel((int)coord.X, (int)coord.Y);

                var nodes = treeView.Nodes;

                // Focus goes to the tree so that the node selected by the search below is shown
                // highlighted.
                treeView.Focus();
                // Selecting a matching node raises AfterSelect, which updates the probability and
                // object-count panels to that colour's values.
                foreach (TreeNode node in nodes)
                {
                    SelectNode(node, color);
                }
            }
            catch { }
        }

        #endregion
        
        /// <summary>
        /// Depth-first search for a definition node whose PixelColor equals the clicked colour. The
        /// return exits only the current level, so the caller's loop continues with the remaining
        /// siblings.
        /// </summary>
        private void SelectNode(TreeNode treeNode, Color color)
        {
             foreach(TreeNode node in treeNode.Nodes)
                 if (node.Tag is ForestDefinition && ((ForestDefinition)node.Tag).PixelColor == color)
                 {
                     treeView.SelectedNode = node;
                     return;
                 }
                 else
                     SelectNode(node, color);
        }

        /// <summary>
        /// generate objects from configured forest parameters
        /// </summary>
        /// <param name="sender">Unsued</param>
        /// <param name="e">Unused</param>
        private void BTGenerate_Click(object sender, EventArgs e)
        {
            // A null colour asks CreateForest to generate for every definition;
            // MnuGenerateSingleColor passes one colour instead.
            CreateForest(null);
        }

        /// <summary>
        /// Runs the whole generation on the UI thread, so the explicit Refresh calls are what make
        /// the "in progress" label appear before the work starts and disappear after it ends.
        /// </summary>
        private void CreateForest(Color? color)
        {
            var forestManager = new ForestManagement();

            try
            {
                Cursor = Cursors.WaitCursor;
                lblForestGen.Visible = true;
                Refresh();

                // Previous coordinates are dropped first, so if Normalize or CreateForest throws,
                // the project holds an empty set rather than an earlier result.
                ProjectInformations.Project.ForestCoordinates = new Coordinates();

                // The normalized definitions returned by the manager replace the project list
                // before generation uses them.
                ProjectInformations.Project.ForestDefinitions = forestManager.Normalize(ProjectInformations.Project.ForestDefinitions);

                // The mask image supplies the pixels and MapMultiplier needed to place objects;
                // the color argument is either null or the colour picked from the context menu.
                ProjectInformations.Project.ForestCoordinates = forestManager.CreateForest(ProjectInformations.Project.ForestDefinitions, ProjectInformations.Project.ForestImage, color);

                lblForestGen.Visible = false;
                Refresh();

                Cursor = Cursors.Default;

                // The tree is rebuilt so that its node tags refer to the definitions now stored in
                // the project.
                LoadList();

                // LoadList cleared the nodes, so this re-syncs the panels with whatever selection
                // remains, hiding them if there is none.
                UpdateListVisualization();

                // The summary form receives the new coordinates only when it is first created; an
                // open instance is simply shown.
                OpenSummaryForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Something goes wrong while generating objects\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Something goes wrong while generating objects", ex);
                Cursor = Cursors.Default;
            }
        }

        private void OpenSummaryForm()
        {
            // Each Open*Form helper looks for an MDI child by name through MainForm and either
            // creates it or shows the existing instance, so at most one of each is opened from
            // here.
            var mdiParent = (MainForm)MdiParent;
            var frm = mdiParent.GetInstanceByName("Summary");

            if (frm == null)
            {
                mdiParent.OpenObjectSummary(ProjectInformations.Project.ForestCoordinates);
            }
            else
            {
                frm.Show();
            }
        }

        private void OpenSimulationForm(ObjectSummaries summaries)
        {
            var mdiParent = (MainForm)MdiParent;
            var frm = mdiParent.GetInstanceByName("ForestSimulation");

            if (frm == null)
            {
                mdiParent.OpenForestSimulation(summaries);
            }
            else
            {
                frm.Show();
            }
        }

        private void OpenMaskForm()
        {
            var mdiParent = (MainForm)MdiParent;
            var frm = mdiParent.GetInstanceByName("Mask");

            if (frm == null)
            {
                mdiParent.OpenMaskForm();
            }
            else
            {
                frm.Show();
            }
        }

        /// <summary>
        /// The box is limited to 1–50 in the designer, and Convert.ToInt32 stores the whole number
        /// as the selected definition's maximum object count.
        /// </summary>
        private void NUDMaxObj_ValueChanged(object sender, EventArgs e)
        {
            // The value is written only while the object-count box is visible, which happens only
            // for definition nodes, so resets made while it is hidden change nothing.
            if (GBObjPerPixel.Visible)
            {
                if (treeView.SelectedNode == null)
                    return;
               
                try
                {
                    if (treeView.SelectedNode.Tag is ForestDefinition)
                    {
                        ((ForestDefinition)treeView.SelectedNode.Tag).MaxNumberOfObjects = Convert.ToInt32(NUDMaxObj.Value);

                        // Both branches refresh the swatch from the id key; they differ only in
                        // greying the label when the probability is zero.
                        if (((ForestDefinition)treeView.SelectedNode.Tag).Probability== 0)
                        {
                            treeView.SelectedNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(((ForestDefinition)treeView.SelectedNode.Tag).ForestDefinitionId.ToString());
                            treeView.SelectedNode.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(((ForestDefinition)treeView.SelectedNode.Tag).ForestDefinitionId.ToString());
                            treeView.SelectedNode.ForeColor = Color.Gray;
                        }
                        else
                        {
                            treeView.SelectedNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(((ForestDefinition)treeView.SelectedNode.Tag).ForestDefinitionId.ToString());
                            treeView.SelectedNode.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(((ForestDefinition)treeView.SelectedNode.Tag).ForestDefinitionId.ToString());
                            treeView.SelectedNode.ForeColor = Color.Black;
                        }
                    }
                }
                catch
                { }
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection change, whether from a mouse click or from SelectNode, re-syncs the
            // editing panels.
            UpdateListVisualization();
        }

        private void UpdateListVisualization()
        {
            // With no selection both editing boxes are hidden, which also disables the write-back
            // in the value handlers, since they check that visibility.
            if (treeView.SelectedNode == null)
            {
                GBPlacement.Visible = false;
                GBObjPerPixel.Visible = false;
                return;
            }

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    // The handlers write to whichever node is selected, and that is already this
                    // node, so setting the controls to the node's own values writes those values
                    // back. A MaxNumberOfObjects outside 1–50 makes NumericUpDown throw, and the
                    // catch below leaves the boxes as they were.
                    SetProbabilityValue(((ForestDefinition)treeView.SelectedNode.Tag).Probability);
                    NUDMaxObj.Value = ((ForestDefinition)treeView.SelectedNode.Tag).MaxNumberOfObjects;
                    GBPlacement.Visible = true;
                    GBObjPerPixel.Visible = true;
                    CBRandomizeObjNr.Checked = ((ForestDefinition)treeView.SelectedNode.Tag).RandomizeNumberOfObjects;
                }
                else
                    // Individual object
                    if (treeView.SelectedNode.Tag is ArmaObject)
                    {
                        SetProbabilityValue(((ArmaObject)treeView.SelectedNode.Tag).Probability);
                        GBPlacement.Visible = true;
                        // The object-count box is hidden before the checkbox is cleared, so
                        // CBRandomizeObjNr_CheckedChanged skips the write for object nodes.
                        GBObjPerPixel.Visible = false;
                        CBRandomizeObjNr.Checked = false;
                    }
                    else
                        // If something else
                    {
                        GBPlacement.Visible = false;
                        GBObjPerPixel.Visible = false;
                        CBRandomizeObjNr.Checked = false;
                    }
            }
            catch
            { }
        }

		/// <summary>
		/// Converts percent to track units by multiplying by ten, so 37.5 becomes 375 and the label
		/// reads "37.5 %". A value above 100 exceeds the 1000 maximum, and TrackBar throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void SetProbabilityValue(decimal value)
		{
			trackBarProbability.Enabled = false;
			trackBarProbability.Value = (int)(value * 10);
			label4.Text = value + " %";
			trackBarProbability.Enabled = true;
		}

        private void CBRandomizeObjNr_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox maps to a definition setting only, so the change is stored only while a
            // colour node is selected and its box is shown.
            if (GBObjPerPixel.Visible)
            {
                if (treeView.SelectedNode == null)
                    return;

                try
                {
                    if (treeView.SelectedNode.Tag is ForestDefinition)
                    {
                        ((ForestDefinition)treeView.SelectedNode.Tag).RandomizeNumberOfObjects = CBRandomizeObjNr.Checked;
                    }
                }
                catch
                { }
            }
        }

        private void CBHideEmptyColor_CheckedChanged(object sender, EventArgs e)
        {
            // The tree is rebuilt rather than filtered in place, because LoadList applies the
            // hide-empty rule while creating the nodes.
            LoadList();
        }

        /// <summary>
        /// Builds a colour node's label with its share of all mask pixels. For example, 5000 pixels
        /// in a 100x100 image gives "50.00% of total". Unnamed definitions fall back to their
        /// ToString text without the probability, and any failure returns ToString alone.
        /// </summary>
        private static string GenerateDefinitionName(ForestDefinition forestDefinition)
        {
            // Starts at 1 so that, if the image size cannot be read, the division below still has
            // a non-zero divisor.
            long TotalPixels = 1;

            try
            {
				// Width times Height is multiplied as int before it is widened to long.
				TotalPixels = ProjectInformations.Project.ForestImage.SatImageSize.Width * ProjectInformations.Project.ForestImage.SatImageSize.Height;
            }
            catch
            { }

            try
            {
                if (string.IsNullOrEmpty(forestDefinition.DefinitionName))
                    return forestDefinition + " (" + ((double)forestDefinition.PixelCount / TotalPixels * 100).ToString("N2") + "% of total)";
                else
                    return forestDefinition.DefinitionName + " [" + forestDefinition.Probability + " %] (" + ((double)forestDefinition.PixelCount / TotalPixels * 100).ToString("N2") + "% of total)";
            }
            catch
            {
                return forestDefinition.ToString(); 
            }
        }
       

        /// <summary>
        /// Rebuilds the whole tree from the project's definitions on every call, so the current
        /// selection is lost and node references held elsewhere stop being displayed. Callers that
        /// change definitions or their objects call it to keep the labels, icons and menu states
        /// current.
        /// </summary>
        private void LoadList()
        {
            treeView.Nodes.Clear();

            treeView.ImageList = imageList1;

            var parentNode = new TreeNode();

            // A single root node holds all colour nodes; its Tag is null, so selecting it hides
            // both editing boxes.
            parentNode.Name = "mainNode";
            parentNode.Text = "Available colors";
            parentNode.ImageKey = "Home.ico";
            parentNode.SelectedImageKey = "Home.ico";
            treeView.Nodes.Add(parentNode);

            foreach (var definition in ProjectInformations.Project.ForestDefinitions)
            {
				// With "Hide empty colors" checked, colours with zero probability or with no
				// objects get no node and cannot be edited until the box is cleared.
				if(CBHideEmptyColor.Checked && (definition.Probability == 0 || definition.RelatedObjects.Count == 0))
					continue;


				var defNode = new TreeNode(GenerateDefinitionName(definition));
				// The definition object itself is the tag, so edits made through the node change
				// the project's definition directly.
				defNode.Tag = definition;

				// The swatch is keyed by the definition id, and the value handlers look the icon
				// up again by that same key. It is added once; later rebuilds reuse it.
				if (!treeView.ImageList.Images.ContainsKey(definition.ForestDefinitionId.ToString()))
					treeView.ImageList.Images.Add(definition.ForestDefinitionId.ToString(), CreateColouredImage(definition.PixelColor));
				defNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(definition.ForestDefinitionId.ToString());
				defNode.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(definition.ForestDefinitionId.ToString());

				// Grey marks a colour whose zero probability means it receives no placement; the
				// value handlers apply the same rule after edits.
				if (definition.Probability == 0)
				{
					defNode.ForeColor = Color.Gray;
				}
				else
				{
					defNode.ForeColor = Color.Black;
				}

				parentNode.Nodes.Add(defNode);

				#region Context Menu ForestDefinition

				// Each node gets its own menu; the handlers do not receive the node, they read
				// treeView.SelectedNode, which treeView_MouseDown sets on the right-click.
				defNode.ContextMenu = new ContextMenu();

				var menuItemAdd = defNode.ContextMenu.MenuItems.Add("Add object type");
				menuItemAdd.Click += new EventHandler(MnuAddClick);

				var menuItemCopy = defNode.ContextMenu.MenuItems.Add("Copy objects");
				menuItemCopy.Click += new EventHandler(MnuCopyClick);

				var menuItemPaste = defNode.ContextMenu.MenuItems.Add("Paste objects");
				menuItemPaste.Click += new EventHandler(MnuPasteClick);

				var menuItemCopyToNear = defNode.ContextMenu.MenuItems.Add("Apply to nearby colors");
				menuItemCopyToNear.Click += new EventHandler(MnuCopyToNearClick);

				var menuItemClearAll = defNode.ContextMenu.MenuItems.Add("Remove all objects");
				menuItemClearAll.Click += new EventHandler(MnuClearAllClick);

				var menuItemRescale = defNode.ContextMenu.MenuItems.Add("Rescale percentages to 100%");
				menuItemRescale.Click += new EventHandler(MnuRescaleClick);

				var menuItemGenerateSingle = defNode.ContextMenu.MenuItems.Add("Generate this color only");
				menuItemGenerateSingle.Click += new EventHandler(MnuGenerateSingleColor);

				var menuItemExportList = defNode.ContextMenu.MenuItems.Add("Export color objects");
				menuItemExportList.Click += new EventHandler(MnuExportObjectList);

				var menuItemImportList = defNode.ContextMenu.MenuItems.Add("Import color objects");
				menuItemImportList.Click += new EventHandler(MnuImportObjectList);

				var menuItemRename = defNode.ContextMenu.MenuItems.Add("Change template name");
				menuItemRename.Click += new EventHandler(MnuRenameTemplate);

				// Items that need existing objects (copy, apply to nearby, remove all, rescale,
				// export, single-colour generation) are disabled on empty colours, while add,
				// import and rename stay available.
				if (definition.RelatedObjects.Count > 0)
				{
					menuItemCopy.Enabled = true;
					menuItemCopyToNear.Enabled = true;
					menuItemClearAll.Enabled = true;
					menuItemRescale.Enabled = true;
					menuItemExportList.Enabled = true;
					menuItemGenerateSingle.Enabled = true;
				}
				else
				{
					menuItemCopy.Enabled = false;
					menuItemCopyToNear.Enabled = false;
					menuItemClearAll.Enabled = false;
					menuItemRescale.Enabled = false;
					menuItemExportList.Enabled = false;
					menuItemGenerateSingle.Enabled = false;
				}

				// Paste depends only on the clipboard, which is why MnuCopyClick rebuilds the list
				// after filling it.
				if (copiedObjects.Count > 0)
				{
					menuItemPaste.Enabled = true;
				}
				else
				{
					menuItemPaste.Enabled = false;
				}

				#endregion

				// Each object becomes a child node tagged with the object, labelled "Description
				// [p%]" and shown in red at zero probability, green otherwise.
				foreach (var obj in definition.RelatedObjects)
				{
					var objNode = new TreeNode(obj.Description + " [" + obj.Probability + "%]");
					objNode.Tag = obj;

					if (obj.Probability == 0)
					{
						objNode.ImageKey = "red.gif";
						objNode.SelectedImageKey = "red.gif";
						objNode.ForeColor = Color.Gray;
					}
					else
					{
						objNode.ImageKey = "green.gif";
						objNode.SelectedImageKey = "green.gif";
						objNode.ForeColor = Color.Black;
					}

					defNode.Nodes.Add(objNode);

					#region Context Menu ArmaObject

					objNode.ContextMenu = new ContextMenu();

					// Removal needs the parent definition, so MnuDelete reads it from the node's
					// Parent tag.
					var menuItemDelete = objNode.ContextMenu.MenuItems.Add("Remove");
					menuItemDelete.Click += new EventHandler(MnuDelete);

					#endregion
				}
			}

            // Everything is expanded so that objects stay visible after each rebuild.
            treeView.ExpandAll();
        }
       
        private void MnuRescaleClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    var forestManager = new ForestManagement();
                    ((ForestDefinition)treeView.SelectedNode.Tag).RelatedObjects = forestManager.RescalePercentage(((ForestDefinition)treeView.SelectedNode.Tag).RelatedObjects);

                    LoadList();
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest rescale error", ex);
            }
        }

        private void MnuRenameTemplate(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
					// The dialog is prefilled with the current name; anything other than OK leaves
					// the name unchanged.
					var requestName = new RequestName();
					requestName.TemplateName = ((ForestDefinition)treeView.SelectedNode.Tag).DefinitionName;

                    if(requestName.ShowDialog() != DialogResult.OK)
						return;

                    ((ForestDefinition)treeView.SelectedNode.Tag).DefinitionName = requestName.TemplateName;
                    // GenerateDefinitionName uses DefinitionName, so the tree must be rebuilt for
                    // the new label to appear.
                    LoadList();

                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest rename template error", ex);
            }
        }

        private void MnuGenerateSingleColor(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    // CreateForest catches its own exceptions, so the catch below only sees errors
                    // raised before that call.
                    CreateForest(((ForestDefinition)treeView.SelectedNode.Tag).PixelColor);
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest rescale error", ex);
            }
        }

        private void MnuClearAllClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    // OK is the default button; Cancel leaves the object list untouched.
                    if(
                        MessageBox.Show("Confirm operation?", "Remove all objects under this color", MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        ((ForestDefinition)treeView.SelectedNode.Tag).RelatedObjects.Clear();
                        LoadList();
                    }
                }
            }
            catch
            { }
        }

        private void MnuExportObjectList(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    var saveFile = new SaveFileDialog {AddExtension = true, DefaultExt = "fgt"};
                    saveFile.Filter = 
                        "World Tools object template file|*.fgt|All files|*.*";

                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            var objectsMgmt = new ObjectsManagement();
                            // Writes only the selected colour's objects; a failure inside the save
                            // is logged and reported, while errors outside it are swallowed by the
                            // outer catch.
                            objectsMgmt.SaveTemplateObjects(saveFile.FileName, ((ForestDefinition)treeView.SelectedNode.Tag).RelatedObjects, false);
                        }
                        catch (Exception e1)
                        {
                            ConstantsEnums.Nlogger.ErrorException(
                                "Error while saving your template object list", e1);
                            MessageBox.Show("Error while saving your template object list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch
            { }
        }

        private void MnuImportObjectList(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    var openFile = new OpenFileDialog {AddExtension = true, DefaultExt = "fgt"};
                    openFile.Filter = 
                        "World Tools object template file|*.fgt|All files|*.*";

                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            var objectsMgmt = new ObjectsManagement();
                            ((ForestDefinition)treeView.SelectedNode.Tag).RelatedObjects = objectsMgmt.LoadArmaObjectsFromFile(openFile.FileName, false);
                            LoadList();
                        }
                        catch (Exception e1)
                        {
                            ConstantsEnums.Nlogger.ErrorException(
                                "Error while loading your template object list", e1);
                            MessageBox.Show("Error while loading your template object list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch
            { }
        }

        private void MnuCopyToNearClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    var forestManager = new ForestManagement();
                    // Receives the whole definition list together with the source definition; what
                    // it copies and to which colours is decided inside ForestManagement, after
                    // which the tree is rebuilt to show the result.
                    forestManager.ApplyToNearestColors(ProjectInformations.Project.ForestDefinitions, (ForestDefinition)treeView.SelectedNode.Tag);
                    LoadList();
                }
            }
            catch
            { }
        }

        private void preview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
            }
            finally
            {
                base.OnPaint(e);
            }
        }

        public void DoRefresh()
        {
            // Invalidation only queues a repaint of the preview panel; the actual painting happens
            // on the next paint cycle.
            preview.Invalidate();
        }

        /// <summary>
        /// redraw the image
        /// </summary>
        public void RefreshImage()
        {
            // Any failure, including a null ForestImage, lands in the catch, which leaves an empty
            // 512x512 preview with zoom locked at 1.
            try
            {
                if (ProjectInformations.Project.ForestImage.SatImage != null)
                {
                    int colorCount = DrawingFunctions.ColorCount(ProjectInformations.Project.ForestImage.SatImage);

                    // The image is valid only with between 1 and MaximumColorsAllowed colours;
                    // anything else disables the workflow buttons and explains the limit.
                    if (colorCount > 0 && colorCount <= ConstantsEnums.MaximumColorsAllowed)
                    {
                        ValidImage(true);
                    }
                    else
                    {
                        ValidImage(false);

                        MessageBox.Show(
                            "This program allows only pictures with " + ConstantsEnums.MaximumColorsAllowed +
                            " different colors" + " on map. This image contains " + colorCount + " colors.",
                            "Wrong image loaded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    TSSColorCount.Text = colorCount.ToString();

                    preview.BackgroundImage = ProjectInformations.Project.ForestImage.SatImage;
                    // The panel stretches its background image, so its size alone sets the
                    // displayed scale.
                    preview.Size = ProjectInformations.Project.ForestImage.DrawingAreaSize;
 					trackBar1.Value = 1;
					// Zoom is capped so that the zoomed width stays within 10240 pixels. For
					// example, a 2048-wide image allows zoom up to 5, and a 512-wide one up to 20.
					// Value is reset first so the new image starts unzoomed.
					trackBar1.Maximum = 10240 / preview.Size.Width;
                    
                }
                else
                {
                    preview.BackgroundImage = null;
                    preview.Size = new Size(512, 512);
					trackBar1.Value = 1;
					trackBar1.Maximum = 1;
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest RefreshImage error", ex);
                preview.BackgroundImage = null;
                preview.Size = new Size(512, 512);
				trackBar1.Value = 1;
				trackBar1.Maximum = 1;
            }
        }

        /// <summary>
        /// Enable and disable controls if image is valid
        /// </summary>
        /// <param name="valid">true or false if the forest mask image is valid</param>
        private void ValidImage(bool valid)
        {
            // A valid image only enables Analyze; Generate and Simulate are enabled later by
            // analysis or by existing definitions. An invalid one disables all three, and the flag
            // also gates clicks on the preview.
            if (valid)
            {
                BTAnalyze.Enabled = true;
            }
            else
            {
                BTAnalyze.Enabled = false;
                BTGenerate.Enabled = false;
                BTSimulate.Enabled = false;
            }
            validImage = valid;
        }
        
        /// <summary>
        /// Builds the 16x16 swatch shown beside each colour node. The colour is rebuilt from R, G
        /// and B so that it is fully opaque, matching the 24-bit format, which has no alpha
        /// channel.
        /// </summary>
        private static Bitmap CreateColouredImage(Color color)
        {
            // New image, to draw on
            var canvas = new Bitmap(16, 16, PixelFormat.Format24bppRgb);
            // Graphics for drawing
            Graphics paintGraphics = null;
            try
            {
                paintGraphics = Graphics.FromImage(canvas);
				var opaqueColor = Color.FromArgb(color.R, color.G, color.B);
                // Clear with background color
                paintGraphics.Clear(opaqueColor);

                // Draw a border on
                Pen borderPen = new Pen(Color.Black);
                // DrawRectangle covers width plus one pixels, so a 15x15 rectangle at the origin
                // outlines pixels 0 through 15, the full 16x16 canvas.
                Rectangle rect = new Rectangle(0, 0, 15, 15);
                paintGraphics.DrawRectangle(borderPen, rect);
                borderPen.Dispose();
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest CreateColouredImage error", ex);
            }
            finally
            {
                if (paintGraphics != null)
                    paintGraphics.Dispose();
            }

            // The canvas is returned even after a drawing error, so a failure yields an unfinished
            // swatch instead of no icon.
            return canvas;
        }

        /// <summary>
        /// Paints a white 1x1 dot onto the preview's background bitmap for each generated
        /// coordinate, so the dots become part of that image. X is divided by MapMultiplier and
        /// scaled by zoom; Y is subtracted from the drawing-area size to turn it into an image row.
        /// For example, multiplier 5, width 2048, zoom 1 and coordinate (500, 1000) give a dot at
        /// (100, 1848).
        /// </summary>
        private void CreateImageOverlay()
        {
            Graphics graph = null;

            try
            {
                // grab a graphics object from the image
                graph = Graphics.FromImage(preview.BackgroundImage);

                foreach (var coord in ProjectInformations.Project.ForestCoordinates)
                {
                    var whiteBrush = new SolidBrush(Color.White);
					graph.FillRectangle(whiteBrush, ((float)coord.X / ProjectInformations.Project.ForestImage.MapMultiplier) * trackBar1.Value, (ProjectInformations.Project.ForestImage.DrawingAreaSize.Width - ((float)coord.Y / ProjectInformations.Project.ForestImage.MapMultiplier)) * trackBar1.Value, 1, 1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Background image problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {

                if (graph != null)
                    graph.Dispose();
            }

            preview.Invalidate();
        }

        private void MnuAddClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    // Only one object editor named "AddObject" exists at a time; if it is already
                    // open it is focused and keeps whatever definition it was opened with.
                    var mdiParent = (MainForm)MdiParent;

                    var frm = mdiParent.GetInstanceByName("AddObject");

                    if (frm == null)
                    {
                        // The editor receives the selected definition and this form's Name, and it
                        // can call back through RefreshForestTemplateEvent so this tree is rebuilt
                        // after objects are added.
                        var add = new ManageObject((ForestDefinition)treeView.SelectedNode.Tag, Name);
                        add.RefreshForestTemplateEvent += LoadList;
                        add.MdiParent = mdiParent;
                        add.Name = "AddObject";
                        add.Show();
                    }
                    else
                    {
                        frm.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest add object error", ex);
            }
        }

        private void MnuDelete(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            if (treeView.SelectedNode.Tag is ArmaObject)
            {
                try
                {
                    var obj = treeView.SelectedNode.Tag as ArmaObject;
                    // The object is removed from the project definition found by the parent node's
                    // id; a parent whose tag is not a ForestDefinition makes the cast throw, and
                    // the error is logged.
                    ProjectInformations.Project.ForestDefinitions.GetByIdentifier(((ForestDefinition)treeView.SelectedNode.Parent.Tag).ForestDefinitionId).RelatedObjects.Remove(obj);
                        LoadList();
                }
                catch (Exception ex)
                {
                    ConstantsEnums.Nlogger.ErrorException("Forest delete object error", ex);
                }
            }
        }

        private void MnuPasteClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    ((ForestDefinition)treeView.SelectedNode.Tag).RelatedObjects = (ArmaObjects)copiedObjects.Clone();   
                    LoadList();
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest paste objects error", ex);
            }
        }

        private void MnuCopyClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;

            try
            {
                if (treeView.SelectedNode.Tag is ForestDefinition)
                {
                    copiedObjects = (ArmaObjects) ((ForestDefinition) treeView.SelectedNode.Tag).RelatedObjects.Clone();
                    // Rebuilding is needed because each node's Paste item is enabled or disabled
                    // only when LoadList creates it.
                    LoadList();
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Forest copy object error", ex);
            }
        }

		/// <summary>
		/// The preview size is the drawing area times the zoom level. For example, 512x512 at zoom
		/// 3 becomes 1536x1536, and the auto-scrolling container supplies scroll bars for the
		/// overflow.
		/// </summary>
		private void SetZoom()
		{
			try
			{
				int zoomLevel = trackBar1.Value;
				var size = ProjectInformations.Project.ForestImage.DrawingAreaSize;
				size.Width = size.Width  * zoomLevel;
				size.Height = size.Height * zoomLevel;
				preview.Size = size;
			}
			catch (Exception ex)
			{
				ConstantsEnums.Nlogger.ErrorException("Forest zoom error", ex);
			}
		}

		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				SetZoom();
			}
			catch (Exception)
			{ }
		}

        private void BTExpPlacementMap_Click(object sender, EventArgs e)
        {
            // The export button opens the mask form, reusing an open instance if there is one.
            OpenMaskForm();
        }

        private void BtRemap_Click(object sender, EventArgs e)
        {
            var mdiParent = (MainForm)MdiParent;

            // Same reuse-or-open pattern as the other Open*Form helpers, for the remap form.
            var frm = mdiParent.GetInstanceByName("RemapObjects");

            if(frm == null)
            {
                mdiParent.OpenRemapForm();
            }
            else
            {
                frm.Show();
            }
        }

        private void BTSimulate_Click(object sender, EventArgs e)
        {
            try
            {
                // A total of zero means the definitions carry no pixel counts, which simulation
                // needs.
                long totalPixels = 0;

                foreach (ForestDefinition definition in ProjectInformations.Project.ForestDefinitions)
                {
                    totalPixels += definition.PixelCount;
                }

                if (totalPixels == 0)
                {
                    if (MessageBox.Show("Project version doesn't support simulation. Upgrade?", "Information", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;

                        var imageManager = new ImageManagement();

                        // Re-analyses the mask only to recover pixel counts; the existing
                        // definitions and their objects are kept, and each takes the count of the
                        // new definition with the same colour. For example, if old red and green
                        // both have 0 and analysis yields red with 300 pixels, red gets 300 and
                        // green keeps 0 when no colour matches it.
                        var definitions = imageManager.GetDefinitionsFromImage(ProjectInformations.Project.ForestImage.SatImage);

                        foreach (var definitionnew in definitions)
                        {
                            foreach (var definitionold in ProjectInformations.Project.ForestDefinitions)
                            {
                                if (definitionnew.PixelColor == definitionold.PixelColor)
                                {
                                    definitionold.PixelCount = definitionnew.PixelCount;
                                    // Only the first old definition with a matching colour
                                    // receives the count.
                                    break;
                                }
                            }
                        }

                        Cursor = Cursors.Default;

                        var forestManager = new ForestManagement();

                        // The simulation form receives the manager's summaries only when it is
                        // first created; an open instance is just shown.
                        OpenSimulationForm(forestManager.SimulateResult(ProjectInformations.Project.ForestDefinitions));
                    }
                    else
                    {
                        return;
                    }

                }
                else
                {
                    var forestManager = new ForestManagement();

                    OpenSimulationForm(forestManager.SimulateResult(ProjectInformations.Project.ForestDefinitions));
                }
                        
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error in simulate forest", ex);
            }
        }

        /// <summary>
        /// A double-buffered panel used both for the scrolling container and for the preview
        /// itself.
        /// </summary>
        public class ScrollPanel : Panel
        {
            private const int WM_HSCROLL = 0x114;  //276
            private const int WM_VSCROLL = 0x115;  //277

            public ScrollPanel()
            {
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
            }

            /// <summary>
            /// For a scroll message, the low 16 bits of WParam hold the scroll request code and the
            /// high 16 bits the thumb position.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
                {

                    // Trap WM_HSCROLL and WM_VSCROLL and force a repaint 
                    // after default window processing is done

                    if (((int) m.WParam & 0xFFFF) == 0x0005) //heck for thumb moving
                    {
                        // Masking with -65536 keeps the high word, the thumb position, and
                        // replaces the request code 5 with 4. For example, 0x00C80005 becomes
                        // 0x00C80004 before default processing.
                        m.WParam = (IntPtr) (((int) m.WParam & -65536) | 0x0004);
                    }
                }


                // Every message, rewritten or not, still goes to the base panel, so normal
                // scrolling behaviour is kept.
                base.WndProc(ref m);
            }
        }

    }
}

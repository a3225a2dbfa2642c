/*
 * Runs a window for browsing and editing the shared catalogue of ArmaObject templates held in
 * ProjectInformations.LoadedObjects. A sorted list, filtered by category and target game, feeds
 * SelectObjectTemplate, which copies the chosen object into the editor fields and passes it to an
 * open Directions form. The form switches between a browse state (LockObject) and an edit state
 * (UnlockObject), entered through New, Edit or Clone. Save rebuilds an object from the fields,
 * swaps it into the catalogue by its Guid and can rename matching fence coordinates; Abort reloads
 * the selection. A context menu also deletes objects and binds F1 to F8 through
 * LoadedObjects.AssignKey.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;
using WorldTools.Properties;

namespace WorldTools
{
    public partial class ObjectForm : Form
    {
        public ObjectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the filter and editor combo boxes from the ObjectCategory and TargetGame enum
        /// names, with an extra "ALL" entry only in the two filters, then builds the list. Any
        /// exception is swallowed, so a failure leaves the form partly filled.
        /// </summary>
        private void ObjectManagement_Load(object sender, EventArgs e)
        {
            try
            {
                CBFilter.Items.Add("ALL");
                foreach (string objClass in Enum.GetNames(typeof(ConstantsEnums.ObjectCategory)))
                {
                    CBTemplateClassification.Items.Add(objClass);
                    CBFilter.Items.Add(objClass);
                }
                // Setting this fires CBFilter_SelectedIndexChanged while cbFilterGame is still
                // empty; that handler takes its null branch, and UpdateObjectVisualization returns
                // at once on the empty game filter, so no list is built yet.
                CBFilter.SelectedIndex = CBFilter.Items.IndexOf("ALL");

                cbFilterGame.Items.Add("ALL");
                foreach (string gameName in Enum.GetNames(typeof(ConstantsEnums.TargetGame)))
                {
                    cbTargetGame.Items.Add(gameName);
                    cbFilterGame.Items.Add(gameName);
                }
                // IndexOf returns -1 when TargetGame has no "Undefined" name, and SelectedIndex =
                // -1 then leaves the box with no selection.
                cbTargetGame.SelectedIndex = cbTargetGame.Items.IndexOf("Undefined");
                // This assignment fires cbFilterGame_SelectedIndexChanged, which now sees both
                // filters set and builds the first full list.
                cbFilterGame.SelectedIndex = cbFilterGame.Items.IndexOf("ALL");

                // Index 0 is the first name Enum.GetNames returned for ObjectCategory.
                CBTemplateClassification.SelectedIndex = 0;

                // Refreshes once more with no wanted selection, so the first listed object, if
                // any, is selected and shown.
                UpdateObjectVisualization();
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Builds a new ArmaObject from the editor fields and replaces any catalogue entry with the
        /// same Guid, so one handler saves both new and edited objects. Checks run in order: an
        /// empty Guid returns silently, an empty name is an error, and an "Undefined" category or a
        /// zero length only ask for confirmation. Any exception, including Guid text that new Guid
        /// cannot parse, is reported in the error box below.
        /// </summary>
        private void BTTemplateSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(TBTemplateGuid.Text))
                    return;
                if (string.IsNullOrEmpty(TBTemplateName.Text))
                {
                    MessageBox.Show("Template name for export is null. Unable to continue", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (CBTemplateClassification.SelectedItem.ToString() == "Undefined" && MessageBox.Show("Template classification is undefined. Continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;

                if (NUDTemplateLength.Value == 0 && MessageBox.Show("Template length is zero. Continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;

                ArmaObject tempObj = new ArmaObject();

                tempObj.ItemUniqueIdentifier = new Guid(TBTemplateGuid.Text);
                tempObj.Description = TBTemplateDescription.Text;
                tempObj.ItemOrientation = (double)NUDTemplateDirection.Value;
                tempObj.ItemHeight = (double)NUDTemplateHeight.Value;
                tempObj.ItemLength = (double)NUDTemplateLength.Value;
                tempObj.ItemTypeName = TBTemplateName.Text;
                // The combo items are the enum names themselves, so Enum.Parse maps the selected
                // text straight back to its ObjectCategory value; the same holds for TargetGame
                // below.
                tempObj.ItemCategory = (ConstantsEnums.ObjectCategory)Enum.Parse(typeof(ConstantsEnums.ObjectCategory), CBTemplateClassification.SelectedItem.ToString());
                // The panel's BackColor is the only store of the chosen colour:
                // panelTemplateColour_Click writes it and SelectObjectTemplate loads it.
                tempObj.ItemColor = panelTemplateColour.BackColor;
                if (PBTemplateImage.Image != null)
                {
                    try
                    {
                        ImageManagement imageManagement = new ImageManagement();
                        // The picture goes through ImageManagement.ConvertToJpg with 80L as its
                        // second argument; if that throws, the object is still saved, just without
                        // an image.
                        tempObj.ItemImage = (Bitmap)imageManagement.ConvertToJpg((Bitmap)PBTemplateImage.Image, 80L);
                    }
                    catch (Exception)
                    {
                        tempObj.ItemImage = null;
                    }
                }
                tempObj.MaximumAngle = (double)NUDMaxPlacementDeviation.Value;
                tempObj.PaintAsBox = CBBoxPreview.Checked;
                tempObj.TargetGame = (ConstantsEnums.TargetGame)Enum.Parse(typeof(ConstantsEnums.TargetGame), cbTargetGame.SelectedItem.ToString());

                // Looks for the catalogue entry with the same Guid, which exists after Edit or
                // Clone and is absent after New.
                foreach (ArmaObject objectToDelete in ProjectInformations.LoadedObjects)
                {
                    if (objectToDelete.ItemUniqueIdentifier == tempObj.ItemUniqueIdentifier)
                    {
                        // The form does not edit the function key, so the new entry keeps it.
                        tempObj.FunctionKey = objectToDelete.FunctionKey;
                        ProjectInformations.LoadedObjects.Remove(objectToDelete);
                        // Leaving right after Remove stops the foreach from stepping on through a
                        // collection it has just changed; it also means only the first match is
                        // replaced.
                        break;
                    }
                }

                // The saved object is added at the end; UpdateObjectVisualization sorts
                // LoadedObjects before listing, so its final place depends on ArmaObject's
                // ordering.
                ProjectInformations.LoadedObjects.Add(tempObj);
                ProjectInformations.LoadedObjects.HasChanged = true;

                {
                    // The first pass only checks whether any placed fence coordinate refers to
                    // this Guid, so the question is asked once and only when it applies; on Yes,
                    // the second pass sets ObjectType to the new type name on every matching
                    // coordinate.
                    bool objHasCoordinates = false;
                    //check if we have coordinates already on the map. If yes, ask if classname should be updated
                    foreach (Coordinate crd in ProjectInformations.Project.FenceCoordinates)
                    {
                        if (crd.ObjectUniqueIdentifier == tempObj.ItemUniqueIdentifier)
                        {
                            objHasCoordinates = true;
                            break;
                        }
                    }
                    if (objHasCoordinates)
                        if (MessageBox.Show("Do you want to update all existing objects on the map with new object name?", "Replace objects", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            foreach (Coordinate crd in ProjectInformations.Project.FenceCoordinates)
                            {
                                if (crd.ObjectUniqueIdentifier == tempObj.ItemUniqueIdentifier)
                                    crd.ObjectType = tempObj.ItemTypeName;
                            }
                        }

                    // Rebuilds the list with the saved object selected, points Project.ArmaObjects
                    // at the same LoadedObjects collection, then returns the form to browse mode.
                    UpdateObjectVisualization(tempObj);
                    ProjectInformations.Project.ArmaObjects = ProjectInformations.LoadedObjects;
                    LockObject();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error while saving object into object list\r\n" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A left click offers a clipboard image first and otherwise opens a file dialog; a right
        /// click offers to clear the picture. e is read as MouseEventArgs to tell the buttons
        /// apart, and because the box is enabled only in edit mode, the image changes only while
        /// editing.
        /// </summary>
        private void PBTemplateImage_Click(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.MouseEventArgs)e).Button == MouseButtons.Left)
            {
                if (Clipboard.ContainsImage())
                {
                    try
                    {
                        // Answering No, or a failure here that clears the picture, falls through
                        // to the file dialog below; only Yes returns early.
                        if (MessageBox.Show("Fence Generator detected an image in your clipboard. Use as image for this object?", "Autodetect image", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // 280 by 210 is the size of PBTemplateImage in the designer, so the
                            // stored image matches what is displayed.
                            System.Drawing.Size resizeSize = new System.Drawing.Size(280, 210);
                            Image uploadedImage = DrawingFunctions.ResizeImage(Clipboard.GetImage(), resizeSize);
                            PBTemplateImage.Image = uploadedImage;
                            PBTemplateImage.Refresh();
                            return;
                        }
                    }
                    catch { PBTemplateImage.Image = null; }
                }

                OpenFileDialog imageDialog = new OpenFileDialog();
                if (imageDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        System.Drawing.Size resizeSize = new System.Drawing.Size(280, 210);
                        // The using block disposes the image loaded from disk once the resized
                        // copy exists, which releases the file Image.FromFile keeps open; the copy
                        // stays in the picture box.
                        using (Image fileImage = Image.FromFile(imageDialog.FileName))
                        {
                            Image uploadedImage = DrawingFunctions.ResizeImage(fileImage, resizeSize);
                            PBTemplateImage.Image = uploadedImage;
                        }
                    }
                    catch (Exception) { PBTemplateImage.Image = null; }
                }
            }
            else if (((System.Windows.Forms.MouseEventArgs)e).Button == MouseButtons.Right)
            {
                if (MessageBox.Show("Remove current image?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    PBTemplateImage.Image = null;
            }
        }

        /// <summary>
        /// Starts a new object: edit mode, blank fields, then a fresh Guid, which must come after
        /// ClearObject because ClearObject empties it. Colour, classification and target game are
        /// not reset, so they carry over from the object last shown.
        /// </summary>
        private void BTTemplateNew_Click(object sender, EventArgs e)
        {
            UnlockObject();
            ClearObject();
            TBTemplateGuid.Text = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Abort discards the edits by clearing, returning to browse mode and reloading the
        /// still-selected list item; if that reload throws, the list is rebuilt with no wanted
        /// selection instead.
        /// </summary>
        private void BTTemplateClear_Click(object sender, EventArgs e)
        {
            ClearObject();
            LockObject();
            try
            {
                UpdateObjectVisualization((ArmaObject)(ListBoxObjects.SelectedItem));
            }
            catch { UpdateObjectVisualization(); }
        }

        private void ListBoxObjects_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Every selection change, whether by the user or by UpdateObjectVisualization setting
        /// SelectedIndex or SelectedItem, reloads the editor fields.
        /// </summary>
        private void ListBoxObjects_SelectedValueChanged(object sender, EventArgs e)
        {
            SelectObjectTemplate();
        }

        /// <summary>
        /// The dialog starts at the current colour and only OK writes back, so cancelling keeps the
        /// old colour.
        /// </summary>
        private void panelTemplateColour_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = panelTemplateColour.BackColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.FullOpen = true;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelTemplateColour.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// The null checks cover Load, where one filter is set before the other has items;
        /// otherwise the list is rebuilt and keeps the current selection if it still passes both
        /// filters.
        /// </summary>
        private void CBFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBFilter.SelectedItem != null && cbFilterGame.SelectedItem != null)
                UpdateObjectVisualization((ArmaObject)(ListBoxObjects.SelectedItem));
            else UpdateObjectVisualization(null);
        }

        /// <summary>
        /// Same logic as CBFilter_SelectedIndexChanged, so a change to either filter behaves alike.
        /// </summary>
        private void cbFilterGame_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBFilter.SelectedItem != null && cbFilterGame.SelectedItem != null)
                UpdateObjectVisualization((ArmaObject)(ListBoxObjects.SelectedItem));
            else UpdateObjectVisualization(null);
        }

        /// <summary>
        /// Rebuilds the list from LoadedObjects, keeping objects whose category matches CBFilter
        /// and whose TargetGame matches cbFilterGame, where "ALL" lets everything through on that
        /// filter. Filter texts are parsed back with Enum.Parse, which relies on the combos holding
        /// exactly the enum names. For example, "ALL" with a game name lists every object of that
        /// game whatever its category.
        /// </summary>
        private void UpdateObjectVisualization(ArmaObject selectedObject)
        {
            // Before Load has filled both filter combos there is nothing to filter on, so the
            // method does nothing.
            if (CBFilter.Items.Count == 0 || cbFilterGame.Items.Count == 0)
                return;

            ListBoxObjects.Items.Clear();

            // Sorts the shared LoadedObjects in place, so the catalogue order changes for every
            // user of it, not only for this list.
            ProjectInformations.LoadedObjects.Sort();
            foreach (ArmaObject armaObject in ProjectInformations.LoadedObjects)
            {
                if (CBFilter.Text == "ALL")
                {
                    if (cbFilterGame.Text == "ALL")
                        ListBoxObjects.Items.Add(armaObject);
                    else
                    {
                        if (armaObject.TargetGame == (ConstantsEnums.TargetGame)Enum.Parse(typeof(ConstantsEnums.TargetGame), cbFilterGame.Text))
                            ListBoxObjects.Items.Add(armaObject);
                    }
                }
                else
                    if (armaObject.ItemCategory == (ConstantsEnums.ObjectCategory)Enum.Parse(typeof(ConstantsEnums.ObjectCategory), CBFilter.Text))
                    {
                        if (cbFilterGame.Text == "ALL")
                            ListBoxObjects.Items.Add(armaObject);
                        else
                        {
                            if (armaObject.TargetGame == (ConstantsEnums.TargetGame)Enum.Parse(typeof(ConstantsEnums.TargetGame), cbFilterGame.Text))
                                ListBoxObjects.Items.Add(armaObject);
                        }
                    }

            }
            // With a wanted object, index 0 is selected first as a fallback, then replaced by the
            // wanted object if it is still in the filtered list (compared with ==); with none, the
            // first item is selected.
            if (selectedObject != null)
            {
                if (ListBoxObjects.Items.Count > 0)
                {

                    ListBoxObjects.SelectedIndex = 0;
                    foreach (ArmaObject tempObj in ListBoxObjects.Items)
                    {
                        if (tempObj == selectedObject)
                        {
                            ListBoxObjects.SelectedItem = selectedObject;
                            break;
                        }
                    }
                }

            }
            else
                if (ListBoxObjects.Items.Count > 0)
            {
                ListBoxObjects.SelectedIndex = 0;
            }

            // Called explicitly so the fields match the final selection even when no selection
            // event fired, such as for an empty list, where ClearObject runs.
            SelectObjectTemplate();
        }

        /// <summary>
        /// Copies the selected ArmaObject into every editor control and passes it to the Directions
        /// form if MainForm reports one open; with no selection, that form is told to drop its
        /// object and the fields are cleared.
        /// </summary>
        private void SelectObjectTemplate()
        {
            // The form must be an MDI child of MainForm: without a parent, parentForm is null and
            // the GetInstanceByName calls below throw.
            MainForm parentForm = (MainForm)this.MdiParent;

            if (ListBoxObjects.SelectedItem != null)
            {
                ArmaObject selectedObject = (ArmaObject)ListBoxObjects.SelectedItem;

                TBTemplateDescription.Text = selectedObject.Description;
                TBTemplateGuid.Text = selectedObject.ItemUniqueIdentifier.ToString();
                TBTemplateName.Text = selectedObject.ItemTypeName;
                // NumericUpDown throws on a value outside its range; the designer sets 0 to 360
                // for direction and deviation, 0 to 3000 for height and 0 to 300 for length, so
                // stored values must stay within these.
                NUDTemplateDirection.Value = (decimal)selectedObject.ItemOrientation;
                NUDTemplateHeight.Value = (decimal)selectedObject.ItemHeight;
                NUDTemplateLength.Value = (decimal)selectedObject.ItemLength;
                panelTemplateColour.BackColor = selectedObject.ItemColor;
                PBTemplateImage.Image = selectedObject.ItemImage;
                NUDMaxPlacementDeviation.Value = (decimal)selectedObject.MaximumAngle;
                CBBoxPreview.Checked = selectedObject.PaintAsBox;
                // The combos hold enum names as strings, so the selection is made with the enum
                // value's ToString.
                cbTargetGame.SelectedItem = selectedObject.TargetGame.ToString();
                //search selected category in combobox
                CBTemplateClassification.SelectedItem = selectedObject.ItemCategory.ToString();
                CBTemplateClassification.Refresh();

                Form directionsForm = parentForm.GetInstanceByName("Directions");
                if (directionsForm != null)
                {
                    ((Directions)directionsForm).SetActualObject(selectedObject);
                }
            }
            else
            {
                Form directionsForm = parentForm.GetInstanceByName("Directions");
                if (directionsForm != null)
                {
                    ((Directions)directionsForm).RemoveActualObject();
                }
                ClearObject();
            }
        }

        private void UpdateObjectVisualization()
        {
            UpdateObjectVisualization(null);
        }

        /// <summary>
        /// Browse mode: list, filters and New enabled, editors disabled, Save and Abort hidden.
        /// </summary>
        private void LockObject()
        {
            // TBTemplateGuid is enabled in neither state, so the Guid is only set by code: New,
            // Clone or loading a selection.
            TBTemplateDescription.Enabled = false;
            TBTemplateName.Enabled = false;
            NUDTemplateDirection.Enabled = false;
            PBTemplateImage.Enabled = false;
            CBTemplateClassification.Enabled = false;
            ListBoxObjects.Enabled = true;
            BTTemplateNew.Enabled = true;
            BTTemplateSave.Enabled = false;
            BTTemplateClear.Enabled = false;
            BTTemplateSave.Visible = false;
            BTTemplateClear.Visible = false;
            panelTemplateColour.Enabled = false;
            NUDTemplateHeight.Enabled = false;
            NUDTemplateLength.Enabled = false;
            NUDMaxPlacementDeviation.Enabled = false;
            CBTemplateClassification.Enabled = false;
            CBBoxPreview.Enabled = false;
            CBFilter.Enabled = true;
            cbFilterGame.Enabled = true;
            cbTargetGame.Enabled = false;
        }

        /// <summary>
        /// The list and its filters are disabled while editing so the selection, and with it the
        /// fields, cannot change under unsaved edits.
        /// </summary>
        private void UnlockObject()
        {
            TBTemplateDescription.Enabled = true;
            TBTemplateName.Enabled = true;
            NUDTemplateDirection.Enabled = true;
            PBTemplateImage.Enabled = true;
            CBTemplateClassification.Enabled = true;
            ListBoxObjects.Enabled = false;
            BTTemplateSave.Enabled = true;
            BTTemplateClear.Enabled = true;
            BTTemplateSave.Visible = true;
            BTTemplateClear.Visible = true;
            BTTemplateNew.Enabled = false;
            panelTemplateColour.Enabled = true;
            NUDTemplateHeight.Enabled = true;
            NUDTemplateLength.Enabled = true;
            NUDMaxPlacementDeviation.Enabled = true;
            CBTemplateClassification.Enabled = true;
            CBBoxPreview.Enabled = true;
            CBFilter.Enabled = false;
            cbFilterGame.Enabled = false;
            cbTargetGame.Enabled = true;
        }

        /// <summary>
        /// Resets texts, numbers, image and box preview only; colour, classification and target
        /// game keep their current values.
        /// </summary>
        private void ClearObject()
        {
            TBTemplateDescription.Text = string.Empty;
            TBTemplateGuid.Text = string.Empty;
            TBTemplateName.Text = string.Empty;
            NUDTemplateDirection.Value = 0;
            NUDTemplateHeight.Value = 0;
            NUDTemplateLength.Value = 0;
            NUDMaxPlacementDeviation.Value = 0;
            PBTemplateImage.Image = null;
            CBBoxPreview.Checked = false;
        }

        /// <summary>
        /// Copies the selected object under a new Guid, adds it to LoadedObjects at once, selects
        /// it and opens it for editing. Because the copy is already in the list, a later Save
        /// replaces it by Guid, while Abort leaves it listed.
        /// </summary>
        private void CloneTemplate()
        {
            try
            {
                if (ListBoxObjects.SelectedItem != null)
                {
                    ArmaObject baseObject = (ArmaObject)ListBoxObjects.SelectedItem;
                    ArmaObject newObject = (ArmaObject)baseObject.Clone();
                    newObject.ItemUniqueIdentifier = System.Guid.NewGuid();
                    // A function key belongs to one object only, so the copy starts without it.
                    newObject.FunctionKey = 0;
                    newObject.Description += " [copy]";
                    ProjectInformations.LoadedObjects.Add(newObject);
                    UpdateObjectVisualization(newObject);
                    UnlockObject();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Passes the selected object's Guid and a Keys value, or 0 to remove the key, to
        /// LoadedObjects.AssignKey, then rebuilds the list keeping the selection. Exceptions are
        /// swallowed.
        /// </summary>
        private void AssignKey(int key)
        {
            try
            {
                if (ListBoxObjects.SelectedItem != null)
                {
                    ProjectInformations.LoadedObjects.AssignKey(((ArmaObject)ListBoxObjects.SelectedItem).ItemUniqueIdentifier, key);
                    UpdateObjectVisualization((ArmaObject)ListBoxObjects.SelectedItem);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same sequence as BTTemplateNew_Click: unlock, clear, then a fresh Guid.
        /// </summary>
        private void createNewTemplateObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnlockObject();
            ClearObject();
            TBTemplateGuid.Text = System.Guid.NewGuid().ToString();
        }

        private void cloneTemplateObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloneTemplate();
        }

        /// <summary>
        /// Edit keeps the loaded fields as they are and only unlocks them; the Guid check blocks
        /// editing after the fields were cleared, and Save later replaces the entry with that Guid.
        /// </summary>
        private void editTemplateObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ListBoxObjects.SelectedItem != null)
            {
                if (string.IsNullOrEmpty(TBTemplateGuid.Text))
                    return;

                UnlockObject();
            }
        }

        /// <summary>
        /// After confirmation the selected object is removed and the list rebuilt with no wanted
        /// selection, so the first remaining item is shown.
        /// </summary>
        private void deleteTemplateObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListBoxObjects.SelectedItem != null)
                {
                    if (MessageBox.Show("Confirm object " + ((ArmaObject)ListBoxObjects.SelectedItem).Description + " deletion?", "Delete object", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        return;
                    ProjectInformations.LoadedObjects.Remove((ArmaObject)ListBoxObjects.SelectedItem);
                    UpdateObjectVisualization();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs each time the context menu opens. It gives the shortcut items consecutive Keys
        /// values starting at F1 as tags, then ticks every item whose value is already bound.
        /// Keys.F1 to Keys.F9 are consecutive, so the eight assign items get F1 to F8 and the
        /// ninth, the remove entry, gets F9's value.
        /// </summary>
        private void ContextMenuListBoxTemplates_Opened(object sender, EventArgs e)
        {
            int index = (int)Keys.F1;
            foreach (ToolStripMenuItem menuItem in assignShortcutToolStripMenuItem.DropDownItems)
            {
                menuItem.Checked = false;
                /////assegna tag predefiniti (f1-f8)
                menuItem.Tag = index++;
            }

            // A key bound to any object is ticked, not only the selected object's key; FunctionKey
            // 0 means unbound and is skipped.
            foreach (@WorldTools.BE.ArmaObject obj in ProjectInformations.LoadedObjects)
                {
                    int shortcut;
                    //evidenzia tasto se gi assegnato
                    if (obj.FunctionKey > 0)
                        foreach (ToolStripMenuItem menuItem in assignShortcutToolStripMenuItem.DropDownItems)
                        {
                            // Every tag was just set to an int, so parsing its text yields that
                            // value.
                            Int32.TryParse(menuItem.Tag.ToString(), out shortcut);
                            if (obj.FunctionKey == shortcut)
                            {
                                menuItem.Checked = true;
                                break;
                            }
                        }
                }
        }

        /// <summary>
        /// Each F handler passes its own Keys value, which matches the tag Opened gives that item.
        /// </summary>
        private void f1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F1);
        }

        private void f2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F2);
        }

        private void f3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F3);
        }

        private void f4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F4);
        }

        private void f5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F5);
        }

        private void f6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F6);
        }

        private void f7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F7);
        }

        private void f8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey((int)Keys.F8);
        }

        /// <summary>
        /// 0 is the unbound value, the same one Opened skips and CloneTemplate gives to copies.
        /// </summary>
        private void removeFunctionKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignKey(0);
        }
    }
}

/*
 * Provides a script editor window that builds object-placement scripts as plain text. The form has
 * two modes. Lock gives browsing with New, Load and Edit. Unlock gives editing with Save, Abort,
 * Verify, the placement inputs and the add button, and BTTemplateSave.Visible later tells closing
 * code which mode is active. Objects from ProjectInformations.LoadedObjects are filtered by
 * category and game into the list box, and the add button writes one command line for the selected
 * object at the caret. Verify checks the text with WorldToolsScript and enables sending to the
 * Directions window. Any later edit disables sending again, so only verified text can be sent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WorldTools.Common;

namespace WorldTools
{
    public partial class ScriptForm : Form
    {
        public ScriptForm()
        {
            InitializeComponent();
            // The syntax file is handed to the editor before any script text is loaded into it.
            RTBScript.SetReader(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsScriptSyntax);
        }

        /// <summary>
        /// Filling each combo and then setting its selection raises its SelectedIndexChanged
        /// handler. The first one runs while cbFilterGame is still empty, so
        /// UpdateObjectVisualization returns early. The second one fills the list.
        /// </summary>
        private void ScriptForm_Load(object sender, EventArgs e)
        {
            CBFilter.Items.Add("ALL");
            foreach (string categoryName in Enum.GetNames(typeof(ConstantsEnums.ObjectCategory)))
                CBFilter.Items.Add(categoryName);
            // "ALL" is added as an extra item beside the enum names, and UpdateObjectVisualization
            // treats it as "no filter".
            CBFilter.SelectedItem = "ALL";

            cbFilterGame.Items.Add("ALL");
            foreach (string gameName in Enum.GetNames(typeof(ConstantsEnums.TargetGame)))
                cbFilterGame.Items.Add(gameName);
            cbFilterGame.SelectedIndex = cbFilterGame.Items.IndexOf("ALL");

            // Fills the list and selects its first object, if any, so the paint colour matches
            // that object from the start.
            UpdateObjectVisualization(null);
        }

        /// <summary>
        /// True when the script was written to a file.
        /// </summary>
        private bool SaveScript()
        {
            try
            {
                // With a known file name, the dialog opens on that name. OK writes the file and
                // returns true. Cancel returns false and keeps the name. A failed write clears the
                // name, so the next save starts without one.
                if (!String.IsNullOrEmpty(TBFileName.Text))
                {
                    try
                    {
                        SaveFileDialog SaveDialog = new SaveFileDialog();
                        SaveDialog.DefaultExt = "txt";
                        SaveDialog.AddExtension = true;
                        SaveDialog.Filter = "Script file|*.txt|All files|*.*";
                        SaveDialog.FileName = TBFileName.Text;
                        if (SaveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            RTBScript.SaveFile(SaveDialog.FileName, RichTextBoxStreamType.PlainText);
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error while saving script\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.TBFileName.Text = "";
                    }
                    return false;
                }

                // With no known file name, the dialog starts empty. Its FileName is copied into
                // TBFileName whether or not the user confirmed, and the result is true only when
                // that name is non-empty.
                SaveFileDialog SaveDialog2 = new SaveFileDialog();
                SaveDialog2.DefaultExt = "txt";
                SaveDialog2.AddExtension = true;
                SaveDialog2.Filter = "Script file|*.txt|All files|*.*";

                if (SaveDialog2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    RTBScript.SaveFile(SaveDialog2.FileName, RichTextBoxStreamType.PlainText);
                }
                this.TBFileName.Text = SaveDialog2.FileName;
                return this.TBFileName.Text.Length > 0;
            }
            catch (Exception ex)
            {
                // Errors from the unnamed path end here and leave TBFileName unchanged.
                MessageBox.Show("Error while saving script\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the list box from the loaded objects through two filters, category and game,
        /// and then tries to reselect selectedObject.
        /// </summary>
        private void UpdateObjectVisualization(WorldTools.BE.ArmaObject selectedObject)
        {
            // Guards against calls made while ScriptForm_Load is still filling the combos, which
            // would otherwise parse an empty filter text.
            if (CBFilter.Items.Count == 0 || cbFilterGame.Items.Count == 0)
                return;

            ListBoxObjects.Items.Clear();

            // The shared collection is sorted before listing, so the list box shows objects in
            // that collection's sort order.
            ProjectInformations.LoadedObjects.Sort();
            foreach (WorldTools.BE.ArmaObject item in ProjectInformations.LoadedObjects)
            {
                // Combo texts other than "ALL" are enum names, because the combos were filled from
                // Enum.GetNames, so Enum.Parse turns them back into values. For example, category
                // ALL with a chosen game keeps only items whose TargetGame equals that game.
                if (CBFilter.Text == "ALL")
                {
                    if (cbFilterGame.Text == "ALL")
                        ListBoxObjects.Items.Add(item);

                    else if (item.TargetGame == (ConstantsEnums.TargetGame)Enum.Parse(typeof(ConstantsEnums.TargetGame), cbFilterGame.Text))
                        ListBoxObjects.Items.Add(item);
                }
                else if (item.ItemCategory == (ConstantsEnums.ObjectCategory)Enum.Parse(typeof(ConstantsEnums.ObjectCategory), CBFilter.Text))
                {
                    if (cbFilterGame.Text == "ALL")
                        ListBoxObjects.Items.Add(item);

                    else if (item.TargetGame == (ConstantsEnums.TargetGame)Enum.Parse(typeof(ConstantsEnums.TargetGame), cbFilterGame.Text))
                        ListBoxObjects.Items.Add(item);
                }
            }


            if (selectedObject != null)
            {
                if (ListBoxObjects.Items.Count > 0)
                {
                    // The first item is the default selection. The loop replaces it only when the
                    // same object instance (reference comparison on object) is still in the
                    // filtered list.
                    ListBoxObjects.SelectedIndex = 0;

                    foreach (object item in ListBoxObjects.Items)
                    {
                        if (item == selectedObject)
                        {
                            ListBoxObjects.SelectedItem = selectedObject;
                            break;
                        }
                    }
                }
            }
            else if (ListBoxObjects.Items.Count > 0)
                ListBoxObjects.SelectedIndex = 0;

        }

        #region MetodesSemafor

        /// <summary>
        /// Browsing mode: the script is read-only and the placement inputs are off. Absolute is
        /// checked, but its radio button is disabled.
        /// </summary>
        private void Lock()
        {
            BTTemplateSave.Visible = false;
            BTTemplateSave.Enabled = false;
            BTTemplateClear.Visible = false;
            BTTemplateClear.Enabled = false;

            BTVerify.Enabled = false;
            BTVerify.Visible = false;

            BTLoad.Visible = true;
            BTLoad.Enabled = true;

            BTEdit.Enabled = true;
            BTEdit.Visible = true;

            BTTemplateNew.Visible = true;
            BTTemplateNew.Enabled = true;

            RTBScript.Enabled = false;
            panelTemplateColour.Enabled = false;
            radioButtonAbsolute.Checked = true;

            radioButtonRight.Enabled = false;
            radioButtonLeft.Enabled = false;
            radioButtonAbsolute.Enabled = false;

            NUDAngle.Enabled = false;
            NUDTemplateHeight.Enabled = false;
            panelTemplateColour.Enabled = false;

            BTAddObject.Enabled = false;
        }

        /// <summary>
        /// Editing mode, the mirror of Lock. The Save button becomes visible, which is what
        /// ScriptForm_FormClosing checks to decide whether to ask about saving.
        /// </summary>
        private void Unlock()
        {
            BTTemplateSave.Visible = true;
            BTTemplateSave.Enabled = true;
            BTTemplateClear.Visible = true;
            BTTemplateClear.Enabled = true;

            BTVerify.Enabled = true;
            BTVerify.Visible = true;

            BTLoad.Visible = false;
            BTLoad.Enabled = false;

            BTEdit.Enabled = false;
            BTEdit.Visible = false;

            BTTemplateNew.Visible = false;
            BTTemplateNew.Enabled = false;


            RTBScript.Enabled = true;
            panelTemplateColour.Enabled = true;

            radioButtonRight.Enabled = true;
            radioButtonLeft.Enabled = true;
            radioButtonAbsolute.Enabled = true;


            NUDAngle.Enabled = true;
            NUDTemplateHeight.Enabled = true;
            panelTemplateColour.Enabled = true;

            BTAddObject.Enabled = true;
        }
        #endregion
        /// <summary>
        /// Resets the placement inputs to right turn, white, zero angle and zero height. It also
        /// forgets the file name. Emptying the text raises RTBScript_TextChanged, which disables
        /// sending.
        /// </summary>
        private void Clear()
        {
            radioButtonRight.Checked = true;

            panelTemplateColour.BackColor = System.Drawing.Color.White;


            NUDAngle.Value = 0;
            NUDTemplateHeight.Value = 0;
            TBFileName.Text = "";

            this.RTBScript.Text =  "";
        }

        private void panelTemplateColour_MouseUp(object sender, MouseEventArgs e)
        {
            // The panel is enabled only in editing mode, so the picker can open only while a
            // script is being edited.
            ColorDialog Picker = new ColorDialog();
            Picker.SolidColorOnly = true;
            Picker.AllowFullOpen = false;

            if (Picker.ShowDialog() == DialogResult.OK)
            {
                panelTemplateColour.BackColor = Picker.Color;
            }
        }

        private void BTTemplateNew_Click(object sender, EventArgs e)
        {
            // Unlock runs before Clear, so Clear's right-turn choice is not overridden by Lock's
            // absolute default.
            Unlock();
            Clear();

            try
            {
                // A missing or unreadable base template is ignored, and the editor then starts
                // with empty text.
                this.RTBScript.LoadFile(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsScriptBase, RichTextBoxStreamType.PlainText);
            }
            catch
            {
            }
            // ParseDocument runs again after each change of text made from code: here, after
            // adding an object, after loading and on Edit.
            this.RTBScript.ParseDocument();

        }

        private void BTVerify_Click(object sender, EventArgs e)
        {
            WorldTools.BL.WorldToolsScript runner = new WorldTools.BL.WorldToolsScript();
            string result = runner.VerifyScript(this.RTBScript.Text);
            // A non-empty result from VerifyScript is the error text. It is shown, and sending
            // stays disabled.
            if (result.Length > 0)
            {
                MessageBox.Show(result);
                return;
            }
            
            // This stays enabled only until the next text change, because RTBScript_TextChanged
            // clears it.
            this.BTSendToDir.Enabled = true;
            
        }

        private void BTAddObject_Click(object sender, EventArgs e)
        {
            // Nothing is inserted when no object is selected.
            if (this.ListBoxObjects.SelectedIndex == -1)
                return;

            try
            {
                string Function = string.Empty;

                // Absolute mode writes the angle exactly as entered, whatever turn button was last
                // chosen. The fields, separated by semicolons, are: identifier, angle, height,
                // item length and known colour name, followed by the description as a // comment.
                if (radioButtonAbsolute.Checked)
                {
                    Function = "InsertObjectAbs(" + ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).ItemUniqueIdentifier + ";";
                    Function = Function + this.NUDAngle.Value + ";";
                    Function = Function + this.NUDTemplateHeight.Value + ";" + ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).ItemLength
                    + ";" + this.panelTemplateColour.BackColor.ToKnownColor() + ")";
                    Function = Function + " //" + ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).Description;

                    // Setting SelectionLength to 0 and then assigning SelectedText inserts the
                    // line at the caret without replacing any selected text.
                    this.RTBScript.SelectionLength = 0;
                    this.RTBScript.SelectedText = Function + "\r\n";


                }
                else
                {
                    // Relative mode signs the angle by turn direction. The designer caps it at
                    // 179.9. For example, Left turn with 30.0 writes -30.0, and Right turn with
                    // 12.5 and height 3.0 writes InsertObject(id;12.5;3.0;length;colour), with
                    // numbers formatted by the current culture.
                    Function = "InsertObject(" + ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).ItemUniqueIdentifier + ";";
                    if (this.radioButtonRight.Checked)
                        Function = Function + this.NUDAngle.Value + ";";

                    if (this.radioButtonLeft.Checked)
                        Function = Function + (this.NUDAngle.Value * -1) + ";";

                    Function = Function + this.NUDTemplateHeight.Value + ";" + ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).ItemLength
                    + ";" + this.panelTemplateColour.BackColor.ToKnownColor() + ")";
                    Function = Function + " //" + ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).Description;

                    this.RTBScript.SelectionLength = 0;
                    this.RTBScript.SelectedText = Function + "\r\n";
                }
                // Only the angle goes back to zero after each insert. Height and colour carry over
                // to the next object.
                NUDAngle.Value = 0;
                this.RTBScript.ParseDocument();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while adding object\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void CBFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBFilter.SelectedItem != null && cbFilterGame.SelectedItem != null)
            {
                // The current selection is passed on, so changing a filter keeps the same object
                // selected when it still passes both filters.
                UpdateObjectVisualization((WorldTools.BE.ArmaObject)ListBoxObjects.SelectedItem);
            }
            else
            {
                UpdateObjectVisualization(null);
            }
        }

        private void cbFilterGame_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBFilter.SelectedItem != null && cbFilterGame.SelectedItem != null)
            {
                UpdateObjectVisualization((WorldTools.BE.ArmaObject)ListBoxObjects.SelectedItem);
            }
            else
            {
                UpdateObjectVisualization(null);
            }
        }

        private void BTTemplateSave_Click(object sender, EventArgs e)
        {
            SaveScript();
        }

        private void BTTemplateClear_Click(object sender, EventArgs e)
        {
            // Abort throws away the unsaved text and the file name without asking, then returns to
            // browsing mode.
            Clear();
            Lock();
        }

        private void BTLoad_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog Opener = new OpenFileDialog();
                Opener.Filter = "Script file|*.txt|All files|*.*";
                if (Opener.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Clear runs before LoadFile, so the reset of TBFileName does not wipe the
                    // name that is set just after loading.
                    Clear();
                    this.RTBScript.LoadFile(Opener.FileName, RichTextBoxStreamType.PlainText);
                    this.TBFileName.Text = Opener.FileName;
                    Unlock();
                    this.RTBScript.ParseDocument();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while loading script\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void BTSendToDir_Click(object sender, EventArgs e)
        {
            WorldTools.BL.WorldToolsScript runner = new WorldTools.BL.WorldToolsScript();
            // This cast requires the form to be an MDI child of MainForm.
            MainForm MainWindow = (MainForm)this.MdiParent;
            // The script is verified again here, so a button left enabled still cannot send
            // invalid text. Invalid text instead removes any script the Directions window
            // currently holds. When no Directions window is open, nothing happens.
            if (String.IsNullOrEmpty(runner.VerifyScript(this.RTBScript.Text)))
            {
                Form DirWindow = MainWindow.GetInstanceByName("Directions");
                if (DirWindow != null)
                {
                    ((Directions)DirWindow).SetActualScript(this.RTBScript.Text);
                }
            }
            else
            {
                Form DirWindow = MainWindow.GetInstanceByName("Directions");
                if (DirWindow != null)
                {
                    ((Directions)DirWindow).RemoveActualScript();
                }
            }
        }

        private void RTBScript_TextChanged(object sender, EventArgs e)
        {
            // Every edit, typed or made from code, requires a new verification before the script
            // can be sent.
            BTSendToDir.Enabled = false;
        }

        private void BTEdit_Click(object sender, EventArgs e)
        {
            Unlock();
            this.RTBScript.ParseDocument();
        }

        private void ScriptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only in editing mode. In browsing mode the form closes without
            // asking.
            if (this.BTTemplateSave.Visible)
            {
                DialogResult res = MessageBox.Show("Save current script?", "Save script", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                switch (res)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true; 
                        break;
                    case DialogResult.No: break;
                    case DialogResult.Yes:
                        // The window closes once the script is saved; a failed or cancelled save
                        // keeps it open with the script.
                        e.Cancel = !SaveScript();
                        break;
                }
            }
        }

        private void ListBoxObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting an object replaces the paint colour with that object's own colour,
                // overwriting any colour picked earlier. Exceptions, such as an item of another
                // type, are swallowed.
                if (this.ListBoxObjects.SelectedItem != null) this.panelTemplateColour.BackColor = ((WorldTools.BE.ArmaObject)this.ListBoxObjects.SelectedItem).ItemColor;
            }
            catch { }
        }

    }
}

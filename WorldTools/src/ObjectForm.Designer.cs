namespace WorldTools
{
    partial class ObjectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectForm));
            this.ListBoxObjects = new System.Windows.Forms.ListBox();
            this.ContextMenuListBoxTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editTemplateObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTemplateObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewTemplateObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneTemplateObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignShortcutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.f8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFunctionKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTargetGame = new System.Windows.Forms.ComboBox();
            this.CBBoxPreview = new System.Windows.Forms.CheckBox();
            this.NUDMaxPlacementDeviation = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.BTTemplateClear = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.CBTemplateClassification = new System.Windows.Forms.ComboBox();
            this.BTTemplateSave = new System.Windows.Forms.Button();
            this.PBTemplateImage = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TBTemplateGuid = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TBTemplateDescription = new System.Windows.Forms.TextBox();
            this.panelTemplateColour = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.NUDTemplateDirection = new System.Windows.Forms.NumericUpDown();
            this.NUDTemplateHeight = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.NUDTemplateLength = new System.Windows.Forms.NumericUpDown();
            this.TBTemplateName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.BTTemplateNew = new System.Windows.Forms.Button();
            this.CBFilter = new System.Windows.Forms.ComboBox();
            this.cbFilterGame = new System.Windows.Forms.ComboBox();
            this.ContextMenuListBoxTemplates.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxPlacementDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBTemplateImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateLength)).BeginInit();
            this.SuspendLayout();
            // 
            // ListBoxObjects
            // 
            this.ListBoxObjects.ContextMenuStrip = this.ContextMenuListBoxTemplates;
            this.ListBoxObjects.FormattingEnabled = true;
            this.ListBoxObjects.Location = new System.Drawing.Point(12, 309);
            this.ListBoxObjects.Name = "ListBoxObjects";
            this.ListBoxObjects.Size = new System.Drawing.Size(489, 212);
            this.ListBoxObjects.TabIndex = 32;
            this.ListBoxObjects.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListBoxObjects_MouseUp);
            this.ListBoxObjects.SelectedValueChanged += new System.EventHandler(this.ListBoxObjects_SelectedValueChanged);
            // 
            // ContextMenuListBoxTemplates
            // 
            this.ContextMenuListBoxTemplates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTemplateObjectToolStripMenuItem,
            this.deleteTemplateObjectToolStripMenuItem,
            this.createNewTemplateObjectToolStripMenuItem,
            this.cloneTemplateObjectToolStripMenuItem,
            this.assignShortcutToolStripMenuItem});
            this.ContextMenuListBoxTemplates.Name = "contextMenuStrip1";
            this.ContextMenuListBoxTemplates.Size = new System.Drawing.Size(220, 114);
            this.ContextMenuListBoxTemplates.Opened += new System.EventHandler(this.ContextMenuListBoxTemplates_Opened);
            // 
            // editTemplateObjectToolStripMenuItem
            // 
            this.editTemplateObjectToolStripMenuItem.Name = "editTemplateObjectToolStripMenuItem";
            this.editTemplateObjectToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.editTemplateObjectToolStripMenuItem.Text = "Edit template object";
            this.editTemplateObjectToolStripMenuItem.Click += new System.EventHandler(this.editTemplateObjectToolStripMenuItem_Click);
            // 
            // deleteTemplateObjectToolStripMenuItem
            // 
            this.deleteTemplateObjectToolStripMenuItem.Name = "deleteTemplateObjectToolStripMenuItem";
            this.deleteTemplateObjectToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.deleteTemplateObjectToolStripMenuItem.Text = "Delete template object";
            this.deleteTemplateObjectToolStripMenuItem.Click += new System.EventHandler(this.deleteTemplateObjectToolStripMenuItem_Click);
            // 
            // createNewTemplateObjectToolStripMenuItem
            // 
            this.createNewTemplateObjectToolStripMenuItem.Name = "createNewTemplateObjectToolStripMenuItem";
            this.createNewTemplateObjectToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.createNewTemplateObjectToolStripMenuItem.Text = "Create new template object";
            this.createNewTemplateObjectToolStripMenuItem.Click += new System.EventHandler(this.createNewTemplateObjectToolStripMenuItem_Click);
            // 
            // cloneTemplateObjectToolStripMenuItem
            // 
            this.cloneTemplateObjectToolStripMenuItem.Name = "cloneTemplateObjectToolStripMenuItem";
            this.cloneTemplateObjectToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.cloneTemplateObjectToolStripMenuItem.Text = "Clone template object";
            this.cloneTemplateObjectToolStripMenuItem.ToolTipText = "Clones the current object (useful for wall sections with internal/external facing)";
            this.cloneTemplateObjectToolStripMenuItem.Click += new System.EventHandler(this.cloneTemplateObjectToolStripMenuItem_Click);
            // 
            // assignShortcutToolStripMenuItem
            // 
            this.assignShortcutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.f1ToolStripMenuItem,
            this.f2ToolStripMenuItem,
            this.f3ToolStripMenuItem,
            this.f4ToolStripMenuItem,
            this.f5ToolStripMenuItem,
            this.f6ToolStripMenuItem,
            this.f7ToolStripMenuItem,
            this.f8ToolStripMenuItem,
            this.removeFunctionKeyToolStripMenuItem});
            this.assignShortcutToolStripMenuItem.Name = "assignShortcutToolStripMenuItem";
            this.assignShortcutToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.assignShortcutToolStripMenuItem.Text = "Assign shortcut";
            // 
            // f1ToolStripMenuItem
            // 
            this.f1ToolStripMenuItem.Name = "f1ToolStripMenuItem";
            this.f1ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f1ToolStripMenuItem.Tag = "";
            this.f1ToolStripMenuItem.Text = "Assign F1";
            this.f1ToolStripMenuItem.Click += new System.EventHandler(this.f1ToolStripMenuItem_Click);
            // 
            // f2ToolStripMenuItem
            // 
            this.f2ToolStripMenuItem.Name = "f2ToolStripMenuItem";
            this.f2ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f2ToolStripMenuItem.Tag = "";
            this.f2ToolStripMenuItem.Text = "Assign F2";
            this.f2ToolStripMenuItem.Click += new System.EventHandler(this.f2ToolStripMenuItem_Click);
            // 
            // f3ToolStripMenuItem
            // 
            this.f3ToolStripMenuItem.Name = "f3ToolStripMenuItem";
            this.f3ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f3ToolStripMenuItem.Tag = "";
            this.f3ToolStripMenuItem.Text = "Assign F3";
            this.f3ToolStripMenuItem.Click += new System.EventHandler(this.f3ToolStripMenuItem_Click);
            // 
            // f4ToolStripMenuItem
            // 
            this.f4ToolStripMenuItem.Name = "f4ToolStripMenuItem";
            this.f4ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f4ToolStripMenuItem.Tag = "";
            this.f4ToolStripMenuItem.Text = "Assign F4";
            this.f4ToolStripMenuItem.Click += new System.EventHandler(this.f4ToolStripMenuItem_Click);
            // 
            // f5ToolStripMenuItem
            // 
            this.f5ToolStripMenuItem.Name = "f5ToolStripMenuItem";
            this.f5ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f5ToolStripMenuItem.Tag = "";
            this.f5ToolStripMenuItem.Text = "Assign F5";
            this.f5ToolStripMenuItem.Click += new System.EventHandler(this.f5ToolStripMenuItem_Click);
            // 
            // f6ToolStripMenuItem
            // 
            this.f6ToolStripMenuItem.Name = "f6ToolStripMenuItem";
            this.f6ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f6ToolStripMenuItem.Tag = "";
            this.f6ToolStripMenuItem.Text = "Assign F6";
            this.f6ToolStripMenuItem.Click += new System.EventHandler(this.f6ToolStripMenuItem_Click);
            // 
            // f7ToolStripMenuItem
            // 
            this.f7ToolStripMenuItem.Name = "f7ToolStripMenuItem";
            this.f7ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f7ToolStripMenuItem.Tag = "";
            this.f7ToolStripMenuItem.Text = "Assign F7";
            this.f7ToolStripMenuItem.Click += new System.EventHandler(this.f7ToolStripMenuItem_Click);
            // 
            // f8ToolStripMenuItem
            // 
            this.f8ToolStripMenuItem.Name = "f8ToolStripMenuItem";
            this.f8ToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.f8ToolStripMenuItem.Tag = "";
            this.f8ToolStripMenuItem.Text = "Assign F8";
            this.f8ToolStripMenuItem.Click += new System.EventHandler(this.f8ToolStripMenuItem_Click);
            // 
            // removeFunctionKeyToolStripMenuItem
            // 
            this.removeFunctionKeyToolStripMenuItem.Name = "removeFunctionKeyToolStripMenuItem";
            this.removeFunctionKeyToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.removeFunctionKeyToolStripMenuItem.Text = "Remove Function TemplateOrderKey";
            this.removeFunctionKeyToolStripMenuItem.Click += new System.EventHandler(this.removeFunctionKeyToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(500, 508);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Right click on the list for more options";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cbTargetGame);
            this.groupBox3.Controls.Add(this.CBBoxPreview);
            this.groupBox3.Controls.Add(this.NUDMaxPlacementDeviation);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.BTTemplateClear);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.CBTemplateClassification);
            this.groupBox3.Controls.Add(this.BTTemplateSave);
            this.groupBox3.Controls.Add(this.PBTemplateImage);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.TBTemplateGuid);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.TBTemplateDescription);
            this.groupBox3.Controls.Add(this.panelTemplateColour);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.NUDTemplateDirection);
            this.groupBox3.Controls.Add(this.NUDTemplateHeight);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.NUDTemplateLength);
            this.groupBox3.Controls.Add(this.TBTemplateName);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(661, 281);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Object definition";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 51;
            this.label3.Text = "Target game";
            // 
            // cbTargetGame
            // 
            this.cbTargetGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetGame.Enabled = false;
            this.cbTargetGame.FormattingEnabled = true;
            this.cbTargetGame.Location = new System.Drawing.Point(241, 252);
            this.cbTargetGame.Name = "cbTargetGame";
            this.cbTargetGame.Size = new System.Drawing.Size(125, 21);
            this.cbTargetGame.TabIndex = 50;
            // 
            // CBBoxPreview
            // 
            this.CBBoxPreview.AutoSize = true;
            this.CBBoxPreview.Enabled = false;
            this.CBBoxPreview.Location = new System.Drawing.Point(171, 230);
            this.CBBoxPreview.Name = "CBBoxPreview";
            this.CBBoxPreview.Size = new System.Drawing.Size(130, 17);
            this.CBBoxPreview.TabIndex = 49;
            this.CBBoxPreview.Text = "Preview object as box";
            this.CBBoxPreview.UseVisualStyleBackColor = true;
            // 
            // NUDMaxPlacementDeviation
            // 
            this.NUDMaxPlacementDeviation.Enabled = false;
            this.NUDMaxPlacementDeviation.Location = new System.Drawing.Point(299, 204);
            this.NUDMaxPlacementDeviation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUDMaxPlacementDeviation.Name = "NUDMaxPlacementDeviation";
            this.NUDMaxPlacementDeviation.Size = new System.Drawing.Size(52, 20);
            this.NUDMaxPlacementDeviation.TabIndex = 48;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 206);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Max placement deviation";
            this.label2.UseWaitCursor = true;
            // 
            // BTTemplateClear
            // 
            this.BTTemplateClear.BackgroundImage = global::WorldTools.Properties.Resources.icons7004;
            this.BTTemplateClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTTemplateClear.Enabled = false;
            this.BTTemplateClear.Location = new System.Drawing.Point(87, 198);
            this.BTTemplateClear.Name = "BTTemplateClear";
            this.BTTemplateClear.Size = new System.Drawing.Size(75, 75);
            this.BTTemplateClear.TabIndex = 8;
            this.BTTemplateClear.Text = "Abort";
            this.BTTemplateClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTTemplateClear.UseVisualStyleBackColor = true;
            this.BTTemplateClear.Visible = false;
            this.BTTemplateClear.Click += new System.EventHandler(this.BTTemplateClear_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 175);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 13);
            this.label18.TabIndex = 46;
            this.label18.Text = "Item classification";
            // 
            // CBTemplateClassification
            // 
            this.CBTemplateClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTemplateClassification.Enabled = false;
            this.CBTemplateClassification.FormattingEnabled = true;
            this.CBTemplateClassification.Location = new System.Drawing.Point(115, 172);
            this.CBTemplateClassification.Name = "CBTemplateClassification";
            this.CBTemplateClassification.Size = new System.Drawing.Size(236, 21);
            this.CBTemplateClassification.TabIndex = 6;
            // 
            // BTTemplateSave
            // 
            this.BTTemplateSave.BackgroundImage = global::WorldTools.Properties.Resources.button_ok;
            this.BTTemplateSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTTemplateSave.Enabled = false;
            this.BTTemplateSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTTemplateSave.Location = new System.Drawing.Point(6, 198);
            this.BTTemplateSave.Name = "BTTemplateSave";
            this.BTTemplateSave.Size = new System.Drawing.Size(75, 75);
            this.BTTemplateSave.TabIndex = 7;
            this.BTTemplateSave.Text = "Save object";
            this.BTTemplateSave.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTTemplateSave.UseVisualStyleBackColor = true;
            this.BTTemplateSave.Visible = false;
            this.BTTemplateSave.Click += new System.EventHandler(this.BTTemplateSave_Click);
            // 
            // PBTemplateImage
            // 
            this.PBTemplateImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PBTemplateImage.Enabled = false;
            this.PBTemplateImage.Location = new System.Drawing.Point(375, 19);
            this.PBTemplateImage.Name = "PBTemplateImage";
            this.PBTemplateImage.Size = new System.Drawing.Size(280, 210);
            this.PBTemplateImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PBTemplateImage.TabIndex = 44;
            this.PBTemplateImage.TabStop = false;
            this.PBTemplateImage.Click += new System.EventHandler(this.PBTemplateImage_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 142);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(106, 13);
            this.label17.TabIndex = 42;
            this.label17.Text = "Item Unique identifier";
            // 
            // TBTemplateGuid
            // 
            this.TBTemplateGuid.BackColor = System.Drawing.Color.Gold;
            this.TBTemplateGuid.Enabled = false;
            this.TBTemplateGuid.Location = new System.Drawing.Point(115, 139);
            this.TBTemplateGuid.Name = "TBTemplateGuid";
            this.TBTemplateGuid.Size = new System.Drawing.Size(236, 20);
            this.TBTemplateGuid.TabIndex = 43;
            this.TBTemplateGuid.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 13);
            this.label16.TabIndex = 40;
            this.label16.Text = "Item description";
            // 
            // TBTemplateDescription
            // 
            this.TBTemplateDescription.Enabled = false;
            this.TBTemplateDescription.Location = new System.Drawing.Point(115, 18);
            this.TBTemplateDescription.Name = "TBTemplateDescription";
            this.TBTemplateDescription.Size = new System.Drawing.Size(236, 20);
            this.TBTemplateDescription.TabIndex = 0;
            // 
            // panelTemplateColour
            // 
            this.panelTemplateColour.BackColor = System.Drawing.Color.White;
            this.panelTemplateColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTemplateColour.Enabled = false;
            this.panelTemplateColour.Location = new System.Drawing.Point(299, 109);
            this.panelTemplateColour.Name = "panelTemplateColour";
            this.panelTemplateColour.Size = new System.Drawing.Size(33, 22);
            this.panelTemplateColour.TabIndex = 5;
            this.panelTemplateColour.Click += new System.EventHandler(this.panelTemplateColour_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(177, 111);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 38;
            this.label15.Text = "Paint color";
            this.label15.UseWaitCursor = true;
            // 
            // NUDTemplateDirection
            // 
            this.NUDTemplateDirection.DecimalPlaces = 1;
            this.NUDTemplateDirection.Enabled = false;
            this.NUDTemplateDirection.Location = new System.Drawing.Point(299, 79);
            this.NUDTemplateDirection.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUDTemplateDirection.Name = "NUDTemplateDirection";
            this.NUDTemplateDirection.Size = new System.Drawing.Size(52, 20);
            this.NUDTemplateDirection.TabIndex = 3;
            // 
            // NUDTemplateHeight
            // 
            this.NUDTemplateHeight.DecimalPlaces = 1;
            this.NUDTemplateHeight.Enabled = false;
            this.NUDTemplateHeight.Location = new System.Drawing.Point(115, 109);
            this.NUDTemplateHeight.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.NUDTemplateHeight.Name = "NUDTemplateHeight";
            this.NUDTemplateHeight.Size = new System.Drawing.Size(52, 20);
            this.NUDTemplateHeight.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Item relative heigth";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(177, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Object default direction";
            this.label12.UseWaitCursor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Item type name";
            // 
            // NUDTemplateLength
            // 
            this.NUDTemplateLength.DecimalPlaces = 1;
            this.NUDTemplateLength.Enabled = false;
            this.NUDTemplateLength.Location = new System.Drawing.Point(115, 79);
            this.NUDTemplateLength.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.NUDTemplateLength.Name = "NUDTemplateLength";
            this.NUDTemplateLength.Size = new System.Drawing.Size(52, 20);
            this.NUDTemplateLength.TabIndex = 2;
            // 
            // TBTemplateName
            // 
            this.TBTemplateName.Enabled = false;
            this.TBTemplateName.Location = new System.Drawing.Point(115, 49);
            this.TBTemplateName.Name = "TBTemplateName";
            this.TBTemplateName.Size = new System.Drawing.Size(236, 20);
            this.TBTemplateName.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Item length (mt)";
            // 
            // BTTemplateNew
            // 
            this.BTTemplateNew.BackgroundImage = global::WorldTools.Properties.Resources.compass;
            this.BTTemplateNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTTemplateNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTTemplateNew.Location = new System.Drawing.Point(573, 430);
            this.BTTemplateNew.Name = "BTTemplateNew";
            this.BTTemplateNew.Size = new System.Drawing.Size(75, 75);
            this.BTTemplateNew.TabIndex = 9;
            this.BTTemplateNew.Text = "New";
            this.BTTemplateNew.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTTemplateNew.UseVisualStyleBackColor = true;
            this.BTTemplateNew.Click += new System.EventHandler(this.BTTemplateNew_Click);
            // 
            // CBFilter
            // 
            this.CBFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFilter.FormattingEnabled = true;
            this.CBFilter.Location = new System.Drawing.Point(507, 309);
            this.CBFilter.Name = "CBFilter";
            this.CBFilter.Size = new System.Drawing.Size(166, 21);
            this.CBFilter.TabIndex = 37;
            this.CBFilter.SelectedIndexChanged += new System.EventHandler(this.CBFilter_SelectedIndexChanged);
            // 
            // cbFilterGame
            // 
            this.cbFilterGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterGame.FormattingEnabled = true;
            this.cbFilterGame.Location = new System.Drawing.Point(507, 336);
            this.cbFilterGame.Name = "cbFilterGame";
            this.cbFilterGame.Size = new System.Drawing.Size(166, 21);
            this.cbFilterGame.TabIndex = 51;
            this.cbFilterGame.SelectedIndexChanged += new System.EventHandler(this.cbFilterGame_SelectedIndexChanged);
            // 
            // ObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 529);
            this.Controls.Add(this.cbFilterGame);
            this.Controls.Add(this.CBFilter);
            this.Controls.Add(this.ListBoxObjects);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.BTTemplateNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ObjectForm";
            this.Text = "Object management";
            this.Load += new System.EventHandler(this.ObjectManagement_Load);
            this.ContextMenuListBoxTemplates.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxPlacementDeviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBTemplateImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox ListBoxObjects;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button BTTemplateClear;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox CBTemplateClassification;
        private System.Windows.Forms.Button BTTemplateSave;
        private System.Windows.Forms.PictureBox PBTemplateImage;
        private System.Windows.Forms.Button BTTemplateNew;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TBTemplateGuid;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TBTemplateDescription;
        private System.Windows.Forms.Panel panelTemplateColour;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown NUDTemplateDirection;
        private System.Windows.Forms.NumericUpDown NUDTemplateHeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown NUDTemplateLength;
        private System.Windows.Forms.TextBox TBTemplateName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ContextMenuStrip ContextMenuListBoxTemplates;
        private System.Windows.Forms.ToolStripMenuItem editTemplateObjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTemplateObjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewTemplateObjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneTemplateObjectToolStripMenuItem;
        private System.Windows.Forms.ComboBox CBFilter;
        private System.Windows.Forms.ToolStripMenuItem assignShortcutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem f8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFunctionKeyToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown NUDMaxPlacementDeviation;
        private System.Windows.Forms.CheckBox CBBoxPreview;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbTargetGame;
        private System.Windows.Forms.ComboBox cbFilterGame;
    }
}

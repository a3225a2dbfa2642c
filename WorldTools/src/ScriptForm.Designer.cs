using System;
namespace WorldTools
{
    partial class ScriptForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto di questo metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptForm));
            this.BTTemplateNew = new System.Windows.Forms.Button();
            this.CBFilter = new System.Windows.Forms.ComboBox();
            this.BTTemplateSave = new System.Windows.Forms.Button();
            this.BTTemplateClear = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BTEdit = new System.Windows.Forms.Button();
            this.TBFileName = new System.Windows.Forms.TextBox();
            this.BTLoad = new System.Windows.Forms.Button();
            this.panelTemplateColour = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonAbsolute = new System.Windows.Forms.RadioButton();
            this.ListBoxObjects = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.NUDTemplateHeight = new System.Windows.Forms.NumericUpDown();
            this.NUDAngle = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.BTVerify = new System.Windows.Forms.Button();
            this.BTSendToDir = new System.Windows.Forms.Button();
            this.RTBScript = new CodeEditor.FlickerFreeRichEditTextBox();
            this.BTAddObject = new System.Windows.Forms.Button();
            this.cbFilterGame = new System.Windows.Forms.ComboBox();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDAngle)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTTemplateNew
            // 
            this.BTTemplateNew.BackgroundImage = global::WorldTools.Properties.Resources.compass;
            this.BTTemplateNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTTemplateNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTTemplateNew.Location = new System.Drawing.Point(171, 19);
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
            this.CBFilter.Location = new System.Drawing.Point(10, 19);
            this.CBFilter.Name = "CBFilter";
            this.CBFilter.Size = new System.Drawing.Size(166, 21);
            this.CBFilter.TabIndex = 37;
            this.CBFilter.SelectedIndexChanged += new System.EventHandler(this.CBFilter_SelectedIndexChanged);
            // 
            // BTTemplateSave
            // 
            this.BTTemplateSave.BackgroundImage = global::WorldTools.Properties.Resources.button_ok;
            this.BTTemplateSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTTemplateSave.Enabled = false;
            this.BTTemplateSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTTemplateSave.Location = new System.Drawing.Point(6, 19);
            this.BTTemplateSave.Name = "BTTemplateSave";
            this.BTTemplateSave.Size = new System.Drawing.Size(75, 75);
            this.BTTemplateSave.TabIndex = 7;
            this.BTTemplateSave.Text = "Save";
            this.BTTemplateSave.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTTemplateSave.UseVisualStyleBackColor = true;
            this.BTTemplateSave.Visible = false;
            this.BTTemplateSave.Click += new System.EventHandler(this.BTTemplateSave_Click);
            // 
            // BTTemplateClear
            // 
            this.BTTemplateClear.BackgroundImage = global::WorldTools.Properties.Resources.icons7004;
            this.BTTemplateClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTTemplateClear.Enabled = false;
            this.BTTemplateClear.Location = new System.Drawing.Point(90, 19);
            this.BTTemplateClear.Name = "BTTemplateClear";
            this.BTTemplateClear.Size = new System.Drawing.Size(75, 75);
            this.BTTemplateClear.TabIndex = 8;
            this.BTTemplateClear.Text = "Abort";
            this.BTTemplateClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTTemplateClear.UseVisualStyleBackColor = true;
            this.BTTemplateClear.Visible = false;
            this.BTTemplateClear.Click += new System.EventHandler(this.BTTemplateClear_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BTEdit);
            this.groupBox3.Controls.Add(this.TBFileName);
            this.groupBox3.Controls.Add(this.BTLoad);
            this.groupBox3.Controls.Add(this.BTTemplateClear);
            this.groupBox3.Controls.Add(this.BTTemplateSave);
            this.groupBox3.Controls.Add(this.BTTemplateNew);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(425, 130);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Load/Save";
            // 
            // BTEdit
            // 
            this.BTEdit.BackgroundImage = global::WorldTools.Properties.Resources.World_Of_Aqua_4_ChalkEdit;
            this.BTEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTEdit.Location = new System.Drawing.Point(334, 19);
            this.BTEdit.Name = "BTEdit";
            this.BTEdit.Size = new System.Drawing.Size(75, 75);
            this.BTEdit.TabIndex = 13;
            this.BTEdit.Text = "Edit";
            this.BTEdit.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTEdit.UseVisualStyleBackColor = true;
            this.BTEdit.Click += new System.EventHandler(this.BTEdit_Click);
            // 
            // TBFileName
            // 
            this.TBFileName.Enabled = false;
            this.TBFileName.Location = new System.Drawing.Point(6, 100);
            this.TBFileName.Name = "TBFileName";
            this.TBFileName.Size = new System.Drawing.Size(403, 20);
            this.TBFileName.TabIndex = 12;
            // 
            // BTLoad
            // 
            this.BTLoad.BackgroundImage = global::WorldTools.Properties.Resources.box;
            this.BTLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTLoad.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTLoad.Location = new System.Drawing.Point(252, 19);
            this.BTLoad.Name = "BTLoad";
            this.BTLoad.Size = new System.Drawing.Size(75, 75);
            this.BTLoad.TabIndex = 10;
            this.BTLoad.Text = "Load";
            this.BTLoad.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTLoad.UseVisualStyleBackColor = true;
            this.BTLoad.Click += new System.EventHandler(this.BTLoad_Click);
            // 
            // panelTemplateColour
            // 
            this.panelTemplateColour.BackColor = System.Drawing.Color.White;
            this.panelTemplateColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTemplateColour.Enabled = false;
            this.panelTemplateColour.Location = new System.Drawing.Point(268, 246);
            this.panelTemplateColour.Name = "panelTemplateColour";
            this.panelTemplateColour.Size = new System.Drawing.Size(52, 18);
            this.panelTemplateColour.TabIndex = 44;
            this.panelTemplateColour.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTemplateColour_MouseUp);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(166, 246);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "Paint colour";
            this.label15.UseWaitCursor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbFilterGame);
            this.groupBox4.Controls.Add(this.radioButtonAbsolute);
            this.groupBox4.Controls.Add(this.ListBoxObjects);
            this.groupBox4.Controls.Add(this.panelTemplateColour);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.CBFilter);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.NUDTemplateHeight);
            this.groupBox4.Controls.Add(this.NUDAngle);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.radioButtonRight);
            this.groupBox4.Controls.Add(this.radioButtonLeft);
            this.groupBox4.Location = new System.Drawing.Point(6, 142);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(355, 270);
            this.groupBox4.TabIndex = 51;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Placement Informations";
            // 
            // radioButtonAbsolute
            // 
            this.radioButtonAbsolute.AutoSize = true;
            this.radioButtonAbsolute.Enabled = false;
            this.radioButtonAbsolute.Location = new System.Drawing.Point(10, 244);
            this.radioButtonAbsolute.Name = "radioButtonAbsolute";
            this.radioButtonAbsolute.Size = new System.Drawing.Size(66, 17);
            this.radioButtonAbsolute.TabIndex = 51;
            this.radioButtonAbsolute.Text = "Absolute";
            this.radioButtonAbsolute.UseVisualStyleBackColor = true;
            // 
            // ListBoxObjects
            // 
            this.ListBoxObjects.FormattingEnabled = true;
            this.ListBoxObjects.Location = new System.Drawing.Point(10, 46);
            this.ListBoxObjects.Name = "ListBoxObjects";
            this.ListBoxObjects.Size = new System.Drawing.Size(339, 147);
            this.ListBoxObjects.TabIndex = 50;
            this.ListBoxObjects.SelectedIndexChanged += new System.EventHandler(this.ListBoxObjects_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(89, 223);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Degrees";
            this.label1.UseWaitCursor = true;
            // 
            // NUDTemplateHeight
            // 
            this.NUDTemplateHeight.DecimalPlaces = 1;
            this.NUDTemplateHeight.Enabled = false;
            this.NUDTemplateHeight.Location = new System.Drawing.Point(268, 221);
            this.NUDTemplateHeight.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.NUDTemplateHeight.Name = "NUDTemplateHeight";
            this.NUDTemplateHeight.Size = new System.Drawing.Size(52, 20);
            this.NUDTemplateHeight.TabIndex = 47;
            // 
            // NUDAngle
            // 
            this.NUDAngle.DecimalPlaces = 1;
            this.NUDAngle.Enabled = false;
            this.NUDAngle.Location = new System.Drawing.Point(92, 244);
            this.NUDAngle.Maximum = new decimal(new int[] {
            1799,
            0,
            0,
            65536});
            this.NUDAngle.Name = "NUDAngle";
            this.NUDAngle.Size = new System.Drawing.Size(52, 20);
            this.NUDAngle.TabIndex = 46;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(166, 226);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 49;
            this.label11.Text = "Item relative heigth";
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Checked = true;
            this.radioButtonRight.Enabled = false;
            this.radioButtonRight.Location = new System.Drawing.Point(10, 199);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(71, 17);
            this.radioButtonRight.TabIndex = 44;
            this.radioButtonRight.TabStop = true;
            this.radioButtonRight.Text = "Right turn";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.AutoSize = true;
            this.radioButtonLeft.Enabled = false;
            this.radioButtonLeft.Location = new System.Drawing.Point(10, 221);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(64, 17);
            this.radioButtonLeft.TabIndex = 45;
            this.radioButtonLeft.Text = "Left turn";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tabPage1);
            this.TabControl1.Location = new System.Drawing.Point(8, 8);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(1028, 443);
            this.TabControl1.TabIndex = 53;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BTVerify);
            this.tabPage1.Controls.Add(this.BTSendToDir);
            this.tabPage1.Controls.Add(this.RTBScript);
            this.tabPage1.Controls.Add(this.BTAddObject);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1020, 417);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Fence";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // BTVerify
            // 
            this.BTVerify.BackgroundImage = global::WorldTools.Properties.Resources.games22;
            this.BTVerify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTVerify.Enabled = false;
            this.BTVerify.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTVerify.Location = new System.Drawing.Point(858, 341);
            this.BTVerify.Name = "BTVerify";
            this.BTVerify.Size = new System.Drawing.Size(75, 75);
            this.BTVerify.TabIndex = 57;
            this.BTVerify.Text = "Verify script";
            this.BTVerify.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTVerify.UseVisualStyleBackColor = true;
            this.BTVerify.Visible = false;
            this.BTVerify.Click += new System.EventHandler(this.BTVerify_Click);
            // 
            // BTSendToDir
            // 
            this.BTSendToDir.BackgroundImage = global::WorldTools.Properties.Resources.tutorials;
            this.BTSendToDir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTSendToDir.Enabled = false;
            this.BTSendToDir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTSendToDir.Location = new System.Drawing.Point(939, 341);
            this.BTSendToDir.Name = "BTSendToDir";
            this.BTSendToDir.Size = new System.Drawing.Size(75, 75);
            this.BTSendToDir.TabIndex = 56;
            this.BTSendToDir.Text = "Send to Directions";
            this.BTSendToDir.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTSendToDir.UseVisualStyleBackColor = true;
            this.BTSendToDir.Click += new System.EventHandler(this.BTSendToDir_Click);
            // 
            // RTBScript
            // 
            this.RTBScript.Enabled = false;
            this.RTBScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTBScript.Location = new System.Drawing.Point(437, 11);
            this.RTBScript.Name = "RTBScript";
            this.RTBScript.Size = new System.Drawing.Size(577, 324);
            this.RTBScript.TabIndex = 55;
            this.RTBScript.Text = "";
            this.RTBScript.TextChanged += new System.EventHandler(this.RTBScript_TextChanged);
            // 
            // BTAddObject
            // 
            this.BTAddObject.BackgroundImage = global::WorldTools.Properties.Resources.folderright;
            this.BTAddObject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTAddObject.Enabled = false;
            this.BTAddObject.Location = new System.Drawing.Point(367, 372);
            this.BTAddObject.Name = "BTAddObject";
            this.BTAddObject.Size = new System.Drawing.Size(44, 44);
            this.BTAddObject.TabIndex = 52;
            this.BTAddObject.UseVisualStyleBackColor = true;
            this.BTAddObject.Click += new System.EventHandler(this.BTAddObject_Click);
            // 
            // cbFilterGame
            // 
            this.cbFilterGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterGame.FormattingEnabled = true;
            this.cbFilterGame.Location = new System.Drawing.Point(183, 19);
            this.cbFilterGame.Name = "cbFilterGame";
            this.cbFilterGame.Size = new System.Drawing.Size(166, 21);
            this.cbFilterGame.TabIndex = 53;
            this.cbFilterGame.SelectedIndexChanged += new System.EventHandler(this.cbFilterGame_SelectedIndexChanged);
            // 
            // ScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1039, 456);
            this.Controls.Add(this.TabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScriptForm";
            this.Text = "World tools scripting";
            this.Load += new System.EventHandler(this.ScriptForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScriptForm_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTemplateHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDAngle)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BTTemplateNew;
        private System.Windows.Forms.ComboBox CBFilter;
        private System.Windows.Forms.Button BTTemplateSave;
        private System.Windows.Forms.Button BTTemplateClear;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panelTemplateColour;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NUDTemplateHeight;
        private System.Windows.Forms.NumericUpDown NUDAngle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton radioButtonRight;
        private System.Windows.Forms.RadioButton radioButtonLeft;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button BTLoad;
        private System.Windows.Forms.Button BTAddObject;
        private System.Windows.Forms.ListBox ListBoxObjects;
        private CodeEditor.FlickerFreeRichEditTextBox RTBScript;
        private System.Windows.Forms.RadioButton radioButtonAbsolute;
        private System.Windows.Forms.TextBox TBFileName;
        private System.Windows.Forms.Button BTSendToDir;
        private System.Windows.Forms.Button BTEdit;
        private System.Windows.Forms.Button BTVerify;
        private System.Windows.Forms.ComboBox cbFilterGame;
    }
}

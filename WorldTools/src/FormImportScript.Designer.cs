namespace WorldTools
{
    partial class FormImportScript
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportScript));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblObjectCount = new System.Windows.Forms.Label();
            this.tbLoadedFile = new System.Windows.Forms.TextBox();
            this.btImport = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.btElaborate = new System.Windows.Forms.Button();
            this.cbEmptySide = new System.Windows.Forms.CheckBox();
            this.BtUpdateFromWeb = new System.Windows.Forms.Button();
            this.cbExportAbs = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btGetScript = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblObjectCount);
            this.groupBox1.Controls.Add(this.tbLoadedFile);
            this.groupBox1.Controls.Add(this.btImport);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(517, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import from script file";
            // 
            // lblObjectCount
            // 
            this.lblObjectCount.AutoSize = true;
            this.lblObjectCount.Location = new System.Drawing.Point(110, 53);
            this.lblObjectCount.Name = "lblObjectCount";
            this.lblObjectCount.Size = new System.Drawing.Size(10, 13);
            this.lblObjectCount.TabIndex = 2;
            this.lblObjectCount.Text = "-";
            // 
            // tbLoadedFile
            // 
            this.tbLoadedFile.Enabled = false;
            this.tbLoadedFile.Location = new System.Drawing.Point(109, 19);
            this.tbLoadedFile.Name = "tbLoadedFile";
            this.tbLoadedFile.Size = new System.Drawing.Size(402, 20);
            this.tbLoadedFile.TabIndex = 1;
            // 
            // btImport
            // 
            this.btImport.Location = new System.Drawing.Point(14, 23);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(89, 31);
            this.btImport.TabIndex = 0;
            this.btImport.Text = "Import";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btExport
            // 
            this.btExport.AutoSize = true;
            this.btExport.BackgroundImage = global::WorldTools.Properties.Resources.button_ok;
            this.btExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btExport.Location = new System.Drawing.Point(109, 120);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(91, 91);
            this.btExport.TabIndex = 4;
            this.btExport.Text = "Export";
            this.btExport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btElaborate
            // 
            this.btElaborate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btElaborate.BackColor = System.Drawing.SystemColors.Control;
            this.btElaborate.BackgroundImage = global::WorldTools.Properties.Resources.chip;
            this.btElaborate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btElaborate.Location = new System.Drawing.Point(12, 120);
            this.btElaborate.Name = "btElaborate";
            this.btElaborate.Size = new System.Drawing.Size(91, 91);
            this.btElaborate.TabIndex = 5;
            this.btElaborate.Text = "Elaborate";
            this.btElaborate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btElaborate.UseVisualStyleBackColor = false;
            this.btElaborate.Click += new System.EventHandler(this.btElaborate_Click);
            // 
            // cbEmptySide
            // 
            this.cbEmptySide.AutoSize = true;
            this.cbEmptySide.Checked = true;
            this.cbEmptySide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEmptySide.Location = new System.Drawing.Point(12, 97);
            this.cbEmptySide.Name = "cbEmptySide";
            this.cbEmptySide.Size = new System.Drawing.Size(176, 17);
            this.cbEmptySide.TabIndex = 8;
            this.cbEmptySide.Text = "Import only EMPTY side objects";
            this.cbEmptySide.UseVisualStyleBackColor = true;
            // 
            // BtUpdateFromWeb
            // 
            this.BtUpdateFromWeb.BackColor = System.Drawing.Color.DarkRed;
            this.BtUpdateFromWeb.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtUpdateFromWeb.Location = new System.Drawing.Point(438, 120);
            this.BtUpdateFromWeb.Name = "BtUpdateFromWeb";
            this.BtUpdateFromWeb.Size = new System.Drawing.Size(91, 91);
            this.BtUpdateFromWeb.TabIndex = 9;
            this.BtUpdateFromWeb.Text = "Update object definitions from Greyfox's Six Config Browser ";
            this.BtUpdateFromWeb.UseVisualStyleBackColor = false;
            this.BtUpdateFromWeb.Click += new System.EventHandler(this.BtUpdateFromWeb_Click);
            // 
            // cbExportAbs
            // 
            this.cbExportAbs.AutoSize = true;
            this.cbExportAbs.Location = new System.Drawing.Point(210, 123);
            this.cbExportAbs.Name = "cbExportAbs";
            this.cbExportAbs.Size = new System.Drawing.Size(177, 17);
            this.cbExportAbs.TabIndex = 10;
            this.cbExportAbs.Text = "Export data with absolute height";
            this.cbExportAbs.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(207, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Requires modified script on Visitor3 import";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Works actually only with SQM scripts";
            // 
            // btGetScript
            // 
            this.btGetScript.Location = new System.Drawing.Point(210, 175);
            this.btGetScript.Name = "btGetScript";
            this.btGetScript.Size = new System.Drawing.Size(127, 23);
            this.btGetScript.TabIndex = 13;
            this.btGetScript.Text = "Get script for V3";
            this.btGetScript.UseVisualStyleBackColor = true;
            this.btGetScript.Click += new System.EventHandler(this.btGetScript_Click);
            // 
            // FormImportScript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 221);
            this.Controls.Add(this.btGetScript);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbExportAbs);
            this.Controls.Add(this.BtUpdateFromWeb);
            this.Controls.Add(this.cbEmptySide);
            this.Controls.Add(this.btElaborate);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormImportScript";
            this.Text = "SQM/SQF to V3 conversion";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblObjectCount;
        private System.Windows.Forms.TextBox tbLoadedFile;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btElaborate;
        private System.Windows.Forms.CheckBox cbEmptySide;
        private System.Windows.Forms.Button BtUpdateFromWeb;
        private System.Windows.Forms.CheckBox cbExportAbs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btGetScript;
    }
}

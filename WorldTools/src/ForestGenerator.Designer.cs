namespace WorldTools
{
    partial class ForestGenerator
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BTClear;
        private System.Windows.Forms.Button BTLoad;
        private ScrollPanel container;
        private ScrollPanel preview;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel TSSColorCount;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BTAnalyze;
        private System.Windows.Forms.GroupBox GBPlacement;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBarProbability;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button BTGenerate;
        private System.Windows.Forms.NumericUpDown NUDMaxObj;
        private System.Windows.Forms.GroupBox GBObjPerPixel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel TSLMetersPerPixel;
        private System.Windows.Forms.Label LBLMetersPerPixel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox CBRandomizeObjNr;
        private System.Windows.Forms.CheckBox CBHideEmptyColor;
        private System.Windows.Forms.Button BTExpPlacementMap;
        private System.Windows.Forms.Button BtRemap;
        private System.Windows.Forms.Button BTSimulate;
        private System.Windows.Forms.Label lblForestGen;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForestGenerator));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BTClear = new System.Windows.Forms.Button();
            this.BTLoad = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSSColorCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSLMetersPerPixel = new System.Windows.Forms.ToolStripStatusLabel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTAnalyze = new System.Windows.Forms.Button();
            this.GBPlacement = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBarProbability = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.BTGenerate = new System.Windows.Forms.Button();
            this.NUDMaxObj = new System.Windows.Forms.NumericUpDown();
            this.GBObjPerPixel = new System.Windows.Forms.GroupBox();
            this.CBRandomizeObjNr = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LBLMetersPerPixel = new System.Windows.Forms.Label();
            this.container = new WorldTools.ForestGenerator.ScrollPanel();
            this.preview = new WorldTools.ForestGenerator.ScrollPanel();
            this.CBHideEmptyColor = new System.Windows.Forms.CheckBox();
            this.BTExpPlacementMap = new System.Windows.Forms.Button();
            this.BtRemap = new System.Windows.Forms.Button();
            this.BTSimulate = new System.Windows.Forms.Button();
            this.lblForestGen = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.GBPlacement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarProbability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxObj)).BeginInit();
            this.GBObjPerPixel.SuspendLayout();
            this.container.SuspendLayout();
            this.preview.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTClear);
            this.groupBox1.Controls.Add(this.BTLoad);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(145, 88);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Forest mask management";
            // 
            // BTClear
            // 
            this.BTClear.Location = new System.Drawing.Point(6, 54);
            this.BTClear.Name = "BTClear";
            this.BTClear.Size = new System.Drawing.Size(116, 29);
            this.BTClear.TabIndex = 1;
            this.BTClear.Text = "Clear Forest mask";
            this.BTClear.UseVisualStyleBackColor = true;
            this.BTClear.Click += new System.EventHandler(this.BTClear_Click);
            // 
            // BTLoad
            // 
            this.BTLoad.Location = new System.Drawing.Point(6, 19);
            this.BTLoad.Name = "BTLoad";
            this.BTLoad.Size = new System.Drawing.Size(116, 29);
            this.BTLoad.TabIndex = 0;
            this.BTLoad.Text = "Load Forest mask";
            this.BTLoad.UseVisualStyleBackColor = true;
            this.BTLoad.Click += new System.EventHandler(this.BTLoad_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.TSSColorCount,
            this.toolStripStatusLabel2,
            this.TSLMetersPerPixel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 666);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(995, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(62, 17);
            this.toolStripStatusLabel1.Text = "Color count";
            // 
            // TSSColorCount
            // 
            this.TSSColorCount.Name = "TSSColorCount";
            this.TSSColorCount.Size = new System.Drawing.Size(11, 17);
            this.TSSColorCount.Text = "-";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(84, 17);
            this.toolStripStatusLabel2.Text = "Meters per pixel";
            // 
            // TSLMetersPerPixel
            // 
            this.TSLMetersPerPixel.Name = "TSLMetersPerPixel";
            this.TSLMetersPerPixel.Size = new System.Drawing.Size(11, 17);
            this.TSLMetersPerPixel.Text = "-";
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 178);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(417, 475);
            this.treeView.TabIndex = 8;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "yellow.gif");
            this.imageList1.Images.SetKeyName(1, "1dot1a.gif");
            this.imageList1.Images.SetKeyName(2, "1dot2a.gif");
            this.imageList1.Images.SetKeyName(3, "1dot4a.gif");
            this.imageList1.Images.SetKeyName(4, "firstlevel.ico");
            this.imageList1.Images.SetKeyName(5, "green.gif");
            this.imageList1.Images.SetKeyName(6, "home.ico");
            this.imageList1.Images.SetKeyName(7, "leftmenu.bmp");
            this.imageList1.Images.SetKeyName(8, "leftmenu.gif");
            this.imageList1.Images.SetKeyName(9, "plant.bmp");
            this.imageList1.Images.SetKeyName(10, "red.gif");
            this.imageList1.Images.SetKeyName(11, "rolegroup.gif");
            this.imageList1.Images.SetKeyName(12, "secondlevel.ico");
            this.imageList1.Images.SetKeyName(13, "topmenu.bmp");
            this.imageList1.Images.SetKeyName(14, "topmenu.gif");
            this.imageList1.Images.SetKeyName(15, "user.gif");
            this.imageList1.Images.SetKeyName(16, "uservirtual.gif");
            this.imageList1.Images.SetKeyName(17, "visibility.gif");
            // 
            // BTAnalyze
            // 
            this.BTAnalyze.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BTAnalyze.BackgroundImage = global::WorldTools.Properties.Resources.games22;
            this.BTAnalyze.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTAnalyze.Enabled = false;
            this.BTAnalyze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTAnalyze.ForeColor = System.Drawing.Color.White;
            this.BTAnalyze.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTAnalyze.Location = new System.Drawing.Point(163, 19);
            this.BTAnalyze.Name = "BTAnalyze";
            this.BTAnalyze.Size = new System.Drawing.Size(75, 75);
            this.BTAnalyze.TabIndex = 58;
            this.BTAnalyze.Text = "Analyze image";
            this.BTAnalyze.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BTAnalyze.UseVisualStyleBackColor = false;
            this.BTAnalyze.Click += new System.EventHandler(this.BTAnalyze_Click);
            // 
            // GBPlacement
            // 
            this.GBPlacement.Controls.Add(this.label4);
            this.GBPlacement.Controls.Add(this.label3);
            this.GBPlacement.Controls.Add(this.label2);
            this.GBPlacement.Controls.Add(this.trackBarProbability);
            this.GBPlacement.Location = new System.Drawing.Point(405, 13);
            this.GBPlacement.Name = "GBPlacement";
            this.GBPlacement.Size = new System.Drawing.Size(350, 81);
            this.GBPlacement.TabIndex = 59;
            this.GBPlacement.TabStop = false;
            this.GBPlacement.Text = "Placement probability";
            this.GBPlacement.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(167, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "100 %";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "0 %";
            // 
            // trackBarProbability
            // 
            this.trackBarProbability.Location = new System.Drawing.Point(30, 29);
            this.trackBarProbability.Maximum = 1000;
            this.trackBarProbability.Name = "trackBarProbability";
            this.trackBarProbability.Size = new System.Drawing.Size(283, 45);
            this.trackBarProbability.TabIndex = 46;
            this.trackBarProbability.ValueChanged += new System.EventHandler(this.trackBarProbability_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(769, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Zoom";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(761, 42);
            this.trackBar1.Maximum = 5;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(101, 45);
            this.trackBar1.TabIndex = 60;
            this.trackBar1.Value = 1;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // BTGenerate
            // 
            this.BTGenerate.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BTGenerate.BackgroundImage = global::WorldTools.Properties.Resources.chip;
            this.BTGenerate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTGenerate.Enabled = false;
            this.BTGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTGenerate.ForeColor = System.Drawing.Color.White;
            this.BTGenerate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTGenerate.Location = new System.Drawing.Point(12, 101);
            this.BTGenerate.Name = "BTGenerate";
            this.BTGenerate.Size = new System.Drawing.Size(75, 75);
            this.BTGenerate.TabIndex = 62;
            this.BTGenerate.Text = "Create!";
            this.BTGenerate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTGenerate.UseVisualStyleBackColor = false;
            this.BTGenerate.Click += new System.EventHandler(this.BTGenerate_Click);
            // 
            // NUDMaxObj
            // 
            this.NUDMaxObj.Location = new System.Drawing.Point(9, 39);
            this.NUDMaxObj.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NUDMaxObj.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDMaxObj.Name = "NUDMaxObj";
            this.NUDMaxObj.Size = new System.Drawing.Size(41, 20);
            this.NUDMaxObj.TabIndex = 63;
            this.NUDMaxObj.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDMaxObj.ValueChanged += new System.EventHandler(this.NUDMaxObj_ValueChanged);
            // 
            // GBObjPerPixel
            // 
            this.GBObjPerPixel.Controls.Add(this.CBRandomizeObjNr);
            this.GBObjPerPixel.Controls.Add(this.label5);
            this.GBObjPerPixel.Controls.Add(this.LBLMetersPerPixel);
            this.GBObjPerPixel.Controls.Add(this.NUDMaxObj);
            this.GBObjPerPixel.Location = new System.Drawing.Point(244, 13);
            this.GBObjPerPixel.Name = "GBObjPerPixel";
            this.GBObjPerPixel.Size = new System.Drawing.Size(155, 87);
            this.GBObjPerPixel.TabIndex = 64;
            this.GBObjPerPixel.TabStop = false;
            this.GBObjPerPixel.Text = "Maximum obj per pixel";
            this.GBObjPerPixel.Visible = false;
            // 
            // CBRandomizeObjNr
            // 
            this.CBRandomizeObjNr.AutoSize = true;
            this.CBRandomizeObjNr.Checked = true;
            this.CBRandomizeObjNr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBRandomizeObjNr.Location = new System.Drawing.Point(9, 64);
            this.CBRandomizeObjNr.Name = "CBRandomizeObjNr";
            this.CBRandomizeObjNr.Size = new System.Drawing.Size(134, 17);
            this.CBRandomizeObjNr.TabIndex = 66;
            this.CBRandomizeObjNr.Text = "Randomize obj number";
            this.CBRandomizeObjNr.UseVisualStyleBackColor = true;
            this.CBRandomizeObjNr.CheckedChanged += new System.EventHandler(this.CBRandomizeObjNr_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 65;
            this.label5.Text = "Sq.Meters/Pixel";
            // 
            // LBLMetersPerPixel
            // 
            this.LBLMetersPerPixel.AutoSize = true;
            this.LBLMetersPerPixel.Location = new System.Drawing.Point(94, 19);
            this.LBLMetersPerPixel.Name = "LBLMetersPerPixel";
            this.LBLMetersPerPixel.Size = new System.Drawing.Size(10, 13);
            this.LBLMetersPerPixel.TabIndex = 64;
            this.LBLMetersPerPixel.Text = "-";
            // 
            // container
            // 
            this.container.AutoScroll = true;
            this.container.Controls.Add(this.preview);
            this.container.Location = new System.Drawing.Point(435, 101);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(553, 552);
            this.container.TabIndex = 5;
            // 
            // preview
            // 
            this.preview.BackColor = System.Drawing.Color.Black;
            this.preview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.preview.Controls.Add(this.lblForestGen);
            this.preview.Location = new System.Drawing.Point(12, 10);
            this.preview.Name = "preview";
            this.preview.Size = new System.Drawing.Size(512, 512);
            this.preview.TabIndex = 0;
            this.preview.Paint += new System.Windows.Forms.PaintEventHandler(this.preview_Paint);
            this.preview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.preview_MouseClick);
            // 
            // CBHideEmptyColor
            // 
            this.CBHideEmptyColor.AutoSize = true;
            this.CBHideEmptyColor.Location = new System.Drawing.Point(878, 12);
            this.CBHideEmptyColor.Name = "CBHideEmptyColor";
            this.CBHideEmptyColor.Size = new System.Drawing.Size(110, 17);
            this.CBHideEmptyColor.TabIndex = 68;
            this.CBHideEmptyColor.Text = "Hide empty colors";
            this.CBHideEmptyColor.UseVisualStyleBackColor = true;
            this.CBHideEmptyColor.CheckedChanged += new System.EventHandler(this.CBHideEmptyColor_CheckedChanged);
            // 
            // BTExpPlacementMap
            // 
            this.BTExpPlacementMap.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BTExpPlacementMap.BackgroundImage = global::WorldTools.Properties.Resources.openbox;
            this.BTExpPlacementMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTExpPlacementMap.Location = new System.Drawing.Point(255, 101);
            this.BTExpPlacementMap.Name = "BTExpPlacementMap";
            this.BTExpPlacementMap.Size = new System.Drawing.Size(75, 75);
            this.BTExpPlacementMap.TabIndex = 69;
            this.BTExpPlacementMap.Text = "Export forest to image";
            this.BTExpPlacementMap.UseVisualStyleBackColor = false;
            this.BTExpPlacementMap.Click += new System.EventHandler(this.BTExpPlacementMap_Click);
            // 
            // BtRemap
            // 
            this.BtRemap.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtRemap.BackgroundImage = global::WorldTools.Properties.Resources.openbox;
            this.BtRemap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtRemap.Location = new System.Drawing.Point(174, 101);
            this.BtRemap.Name = "BtRemap";
            this.BtRemap.Size = new System.Drawing.Size(75, 75);
            this.BtRemap.TabIndex = 70;
            this.BtRemap.Text = "Remap existing";
            this.BtRemap.UseVisualStyleBackColor = false;
            this.BtRemap.Click += new System.EventHandler(this.BtRemap_Click);
            // 
            // BTSimulate
            // 
            this.BTSimulate.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BTSimulate.BackgroundImage = global::WorldTools.Properties.Resources.salvagente;
            this.BTSimulate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTSimulate.Enabled = false;
            this.BTSimulate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTSimulate.ForeColor = System.Drawing.Color.Black;
            this.BTSimulate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTSimulate.Location = new System.Drawing.Point(93, 101);
            this.BTSimulate.Name = "BTSimulate";
            this.BTSimulate.Size = new System.Drawing.Size(75, 75);
            this.BTSimulate.TabIndex = 71;
            this.BTSimulate.Text = "Simulation";
            this.BTSimulate.UseVisualStyleBackColor = false;
            this.BTSimulate.Click += new System.EventHandler(this.BTSimulate_Click);
            // 
            // lblForestGen
            // 
            this.lblForestGen.AutoSize = true;
            this.lblForestGen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForestGen.ForeColor = System.Drawing.Color.Red;
            this.lblForestGen.Location = new System.Drawing.Point(-4, 236);
            this.lblForestGen.Name = "lblForestGen";
            this.lblForestGen.Size = new System.Drawing.Size(261, 20);
            this.lblForestGen.TabIndex = 72;
            this.lblForestGen.Text = "Forest generation in progress...";
            this.lblForestGen.Visible = false;
            // 
            // ForestGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 688);
            this.Controls.Add(this.BTExpPlacementMap);
            this.Controls.Add(this.BtRemap);
            this.Controls.Add(this.BTSimulate);
            this.Controls.Add(this.CBHideEmptyColor);
            this.Controls.Add(this.GBObjPerPixel);
            this.Controls.Add(this.BTGenerate);
            this.Controls.Add(this.container);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.GBPlacement);
            this.Controls.Add(this.BTAnalyze);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ForestGenerator";
            this.Text = "Forest generator";
            this.Load += new System.EventHandler(this.ForestGenerator_Load);
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.GBPlacement.ResumeLayout(false);
            this.GBPlacement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarProbability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMaxObj)).EndInit();
            this.GBObjPerPixel.ResumeLayout(false);
            this.GBObjPerPixel.PerformLayout();
            this.container.ResumeLayout(false);
            this.preview.ResumeLayout(false);
            this.preview.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

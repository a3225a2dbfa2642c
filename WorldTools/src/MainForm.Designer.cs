namespace WorldTools
{
    partial class MainForm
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

        /// <summary>
        /// A menu item with its name, text and click handler.
        /// </summary>
        private static System.Windows.Forms.ToolStripMenuItem MenuItem(string name, string text, System.EventHandler click)
        {
            var item = new System.Windows.Forms.ToolStripMenuItem(text, null, click);
            item.Name = name;
            return item;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = MenuItem("fileToolStripMenuItem", "&File", null);
            this.newProjectToolStripMenuItem = MenuItem("newProjectToolStripMenuItem", "&New project...", this.newProjectToolStripMenuItem_Click);
            this.openProjectToolStripMenuItem = MenuItem("openProjectToolStripMenuItem", "&Open project...", this.openProjectToolStripMenuItem_Click);
            this.openOldProjectToolStripMenuItem = MenuItem("openOldProjectToolStripMenuItem", "Open old project (&XML)...", this.openOldProjectToolStripMenuItem_Click);
            this.saveProjectToolStripMenuItem = MenuItem("saveProjectToolStripMenuItem", "&Save project", this.saveProjectToolStripMenuItem_Click);
            this.saveProjectAsToolStripMenuItem = MenuItem("saveProjectAsToolStripMenuItem", "Save project &as...", this.saveProjectAsToolStripMenuItem_Click);
            this.exitToolStripMenuItem = MenuItem("exitToolStripMenuItem", "E&xit", this.exitToolStripMenuItem_Click);
            this.objectsToolStripMenuItem = MenuItem("objectsToolStripMenuItem", "&Objects", null);
            this.objectLibraryToolStripMenuItem = MenuItem("objectLibraryToolStripMenuItem", "Object &library", this.objectLibraryToolStripMenuItem_Click);
            this.importObjectsToolStripMenuItem = MenuItem("importObjectsToolStripMenuItem", "&Import object list...", this.importObjectsToolStripMenuItem_Click);
            this.exportObjectsToolStripMenuItem = MenuItem("exportObjectsToolStripMenuItem", "&Export object list...", this.exportObjectsToolStripMenuItem_Click);
            this.exportPlacedObjectsToolStripMenuItem = MenuItem("exportPlacedObjectsToolStripMenuItem", "Export &placed objects...", this.exportPlacedObjectsToolStripMenuItem_Click);
            this.toolsToolStripMenuItem = MenuItem("toolsToolStripMenuItem", "&Windows", null);
            this.directionsToolStripMenuItem = MenuItem("directionsToolStripMenuItem", "&Directions (placement)", this.directionsToolStripMenuItem_Click);
            this.forestGeneratorToolStripMenuItem = MenuItem("forestGeneratorToolStripMenuItem", "&Forest generator", this.forestGeneratorToolStripMenuItem_Click);
            this.scriptEditorToolStripMenuItem = MenuItem("scriptEditorToolStripMenuItem", "&Script editor", this.scriptEditorToolStripMenuItem_Click);
            this.importMissionToolStripMenuItem = MenuItem("importMissionToolStripMenuItem", "&Import mission file", this.importMissionToolStripMenuItem_Click);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusCoordinate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusProgram = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelMap = new System.Windows.Forms.Panel();
            this.pictureBoxMap = new System.Windows.Forms.PictureBox();
            this.listBoxObjects = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem, this.objectsToolStripMenuItem, this.toolsToolStripMenuItem});
            this.menuStrip1.MdiWindowListItem = this.toolsToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem, this.openProjectToolStripMenuItem, this.openOldProjectToolStripMenuItem, this.saveProjectToolStripMenuItem, this.saveProjectAsToolStripMenuItem, this.exitToolStripMenuItem});
            this.objectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objectLibraryToolStripMenuItem, this.importObjectsToolStripMenuItem, this.exportObjectsToolStripMenuItem, this.exportPlacedObjectsToolStripMenuItem});
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.directionsToolStripMenuItem, this.forestGeneratorToolStripMenuItem, this.scriptEditorToolStripMenuItem, this.importMissionToolStripMenuItem});
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusCoordinate, this.toolStripStatusProgram});
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusCoordinate.Name = "toolStripStatusCoordinate";
            this.toolStripStatusCoordinate.Text = "X: 0  Y: 0";
            this.toolStripStatusProgram.Name = "toolStripStatusProgram";
            this.toolStripStatusProgram.Text = "Ready";
            // 
            // panelRight: the map above the list of placed objects
            // 
            this.panelRight.Controls.Add(this.panelMap);
            this.panelRight.Controls.Add(this.listBoxObjects);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(500, 722);
            this.panelMap.AutoScroll = true;
            this.panelMap.BackColor = System.Drawing.Color.DimGray;
            this.panelMap.Controls.Add(this.pictureBoxMap);
            this.panelMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMap.Name = "panelMap";
            this.pictureBoxMap.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxMap.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new System.Drawing.Size(0, 0);
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMap_Paint);
            this.pictureBoxMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseClick);
            this.listBoxObjects.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBoxObjects.HorizontalScrollbar = true;
            this.listBoxObjects.Name = "listBoxObjects";
            this.listBoxObjects.Size = new System.Drawing.Size(500, 160);
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Name = "splitter1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "WorldTools";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panelMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOldProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objectLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importObjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportObjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportPlacedObjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem directionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forestGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMissionToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCoordinate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusProgram;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.PictureBox pictureBoxMap;
        private System.Windows.Forms.ListBox listBoxObjects;
        private System.Windows.Forms.Splitter splitter1;
    }
}

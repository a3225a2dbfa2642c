/*
 * Dialog that collects the world size and the map image path for a new project and exposes them
 * through WorldSize and ImageFileName. BTOk starts disabled and is enabled only while TBImage
 * holds text, whether typed or set by the browse dialog. OK and Cancel close the dialog through
 * their DialogResult settings.
 */
using System;
using System.Windows.Forms;

namespace WorldTools
{
    /// <summary>
    /// Properties of a new project (File -> new project): the world size in metres and the map
    /// image.
    /// </summary>
    public class ProjectProperties : Form
    {
        public ProjectProperties()
        {
            InitializeComponent();
        }

        public int WorldSize
        {
            // NUDWorldSize is limited to 1 through 100000 and starts at 10240, so the value fits
            // in an int.
            get { return (int)NUDWorldSize.Value; }
        }

        public string ImageFileName
        {
            // The path is returned as it stands in the box and is not checked for an existing file
            // here.
            get { return TBImage.Text; }
        }

        private void BTBrowse_Click(object sender, EventArgs e)
        {
            var openFile = new OpenFileDialog {CheckFileExists = true};
            openFile.Filter = "Image Files (JPEG,GIF,BMP,PNG)|*.jpg;*.jpeg;*.gif;*.bmp;*.png|All files|*.*";
            // Setting TBImage.Text raises TextChanged, which enables OK.
            if (openFile.ShowDialog() == DialogResult.OK)
                TBImage.Text = openFile.FileName;
        }

        /// <summary>
        /// OK needs a map image.
        /// </summary>
        private void TBImage_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text counts, including spaces only.
            BTOk.Enabled = TBImage.Text.Length > 0;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NUDWorldSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.TBImage = new System.Windows.Forms.TextBox();
            this.BTBrowse = new System.Windows.Forms.Button();
            this.BTOk = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDWorldSize)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "World size (mt)";
            // 
            // NUDWorldSize
            // 
            this.NUDWorldSize.Location = new System.Drawing.Point(110, 12);
            this.NUDWorldSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.NUDWorldSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUDWorldSize.Name = "NUDWorldSize";
            this.NUDWorldSize.Size = new System.Drawing.Size(80, 20);
            this.NUDWorldSize.TabIndex = 0;
            this.NUDWorldSize.Value = new decimal(new int[] { 10240, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Text = "Map image";
            // 
            // TBImage
            // 
            this.TBImage.Location = new System.Drawing.Point(110, 41);
            this.TBImage.Name = "TBImage";
            this.TBImage.Size = new System.Drawing.Size(220, 20);
            this.TBImage.TabIndex = 1;
            this.TBImage.TextChanged += new System.EventHandler(this.TBImage_TextChanged);
            // 
            // BTBrowse
            // 
            this.BTBrowse.Location = new System.Drawing.Point(336, 39);
            this.BTBrowse.Name = "BTBrowse";
            this.BTBrowse.Size = new System.Drawing.Size(30, 23);
            this.BTBrowse.TabIndex = 2;
            this.BTBrowse.Text = "...";
            this.BTBrowse.Click += new System.EventHandler(this.BTBrowse_Click);
            // 
            // BTOk
            // 
            this.BTOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BTOk.Enabled = false;
            this.BTOk.Location = new System.Drawing.Point(210, 76);
            this.BTOk.Name = "BTOk";
            this.BTOk.Size = new System.Drawing.Size(75, 23);
            this.BTOk.TabIndex = 3;
            this.BTOk.Text = "OK";
            // 
            // BTCancel
            // 
            this.BTCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTCancel.Location = new System.Drawing.Point(291, 76);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(75, 23);
            this.BTCancel.TabIndex = 4;
            this.BTCancel.Text = "Cancel";
            // 
            // ProjectProperties
            // 
            this.AcceptButton = this.BTOk;
            this.CancelButton = this.BTCancel;
            this.ClientSize = new System.Drawing.Size(378, 111);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NUDWorldSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBImage);
            this.Controls.Add(this.BTBrowse);
            this.Controls.Add(this.BTOk);
            this.Controls.Add(this.BTCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New project";
            ((System.ComponentModel.ISupportInitialize)(this.NUDWorldSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NUDWorldSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TBImage;
        private System.Windows.Forms.Button BTBrowse;
        private System.Windows.Forms.Button BTOk;
        private System.Windows.Forms.Button BTCancel;
    }
}

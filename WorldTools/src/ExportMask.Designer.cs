using System.ComponentModel;
using System.Windows.Forms;

namespace WorldTools
{
    partial class ExportMask
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        private Button BTExportSingleFile;
        private Button BTClose;
        private CheckedListBox listBoxResults;

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportMask));
            this.BTExportSingleFile = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.listBoxResults = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // BTExportSingleFile
            // 
            this.BTExportSingleFile.BackgroundImage = global::WorldTools.Properties.Resources.bluebox;
            this.BTExportSingleFile.Location = new System.Drawing.Point(356, 253);
            this.BTExportSingleFile.Name = "BTExportSingleFile";
            this.BTExportSingleFile.Size = new System.Drawing.Size(106, 64);
            this.BTExportSingleFile.TabIndex = 1;
            this.BTExportSingleFile.Text = "Export selected mask";
            this.BTExportSingleFile.UseVisualStyleBackColor = true;
            this.BTExportSingleFile.Click += new System.EventHandler(this.BTExportSingleFile_Click);
            // 
            // BTClose
            // 
            this.BTClose.BackgroundImage = global::WorldTools.Properties.Resources.Gloss_PNGShutdown_Quit_Dock;
            this.BTClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTClose.Location = new System.Drawing.Point(468, 254);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(64, 64);
            this.BTClose.TabIndex = 3;
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // listBoxResults
            // 
            this.listBoxResults.FormattingEnabled = true;
            this.listBoxResults.Location = new System.Drawing.Point(8, 9);
            this.listBoxResults.Name = "listBoxResults";
            this.listBoxResults.Size = new System.Drawing.Size(523, 229);
            this.listBoxResults.TabIndex = 4;
            // 
            // ExportMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 329);
            this.Controls.Add(this.listBoxResults);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTExportSingleFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportMask";
            this.Text = "Object mask";
            this.Load += new System.EventHandler(this.ExportMask_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

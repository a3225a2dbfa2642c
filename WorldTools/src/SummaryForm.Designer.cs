using System.Windows.Forms;

namespace WorldTools
{
    partial class SummaryForm
    {
        private System.ComponentModel.IContainer components = null;

        private ListBox listBoxResults;
        private Label lblTotal;
        private Label label1;
        private Label label2;
        private NumericUpDown NUDOffsetX;
        private NumericUpDown NUDOffsetY;
        private Button BTExport;
        private Button BTClose;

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
            this.listBoxResults = new System.Windows.Forms.ListBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NUDOffsetX = new System.Windows.Forms.NumericUpDown();
            this.NUDOffsetY = new System.Windows.Forms.NumericUpDown();
            this.BTExport = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOffsetY)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxResults
            // 
            this.listBoxResults.Location = new System.Drawing.Point(8, 9);
            this.listBoxResults.Name = "listBoxResults";
            this.listBoxResults.Size = new System.Drawing.Size(420, 225);
            this.listBoxResults.TabIndex = 0;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(8, 242);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 268);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Offset X";
            // 
            // NUDOffsetX
            // 
            this.NUDOffsetX.Location = new System.Drawing.Point(70, 266);
            this.NUDOffsetX.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUDOffsetX.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUDOffsetX.Name = "NUDOffsetX";
            this.NUDOffsetX.Size = new System.Drawing.Size(90, 20);
            this.NUDOffsetX.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 294);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "Offset Y";
            // 
            // NUDOffsetY
            // 
            this.NUDOffsetY.Location = new System.Drawing.Point(70, 292);
            this.NUDOffsetY.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUDOffsetY.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUDOffsetY.Name = "NUDOffsetY";
            this.NUDOffsetY.Size = new System.Drawing.Size(90, 20);
            this.NUDOffsetY.TabIndex = 5;
            // 
            // BTExport
            // 
            this.BTExport.Location = new System.Drawing.Point(248, 264);
            this.BTExport.Name = "BTExport";
            this.BTExport.Size = new System.Drawing.Size(100, 48);
            this.BTExport.TabIndex = 6;
            this.BTExport.Text = "Export to file";
            this.BTExport.UseVisualStyleBackColor = true;
            this.BTExport.Click += new System.EventHandler(this.BTExport_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(354, 264);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(74, 48);
            this.BTClose.TabIndex = 7;
            this.BTClose.Text = "Close";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // SummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 322);
            this.Controls.Add(this.listBoxResults);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NUDOffsetX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NUDOffsetY);
            this.Controls.Add(this.BTExport);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Summary";
            this.Text = "Object summary";
            ((System.ComponentModel.ISupportInitialize)(this.NUDOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOffsetY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

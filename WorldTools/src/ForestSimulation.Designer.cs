using System.Windows.Forms;

namespace WorldTools
{
    partial class ForestSimulation
    {
        private System.ComponentModel.IContainer components = null;

        private ListBox listBoxResults;
        private Label lblTotal;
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
            this.BTClose = new System.Windows.Forms.Button();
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
            this.lblTotal.Location = new System.Drawing.Point(8, 250);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 1;
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(354, 240);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(74, 32);
            this.BTClose.TabIndex = 2;
            this.BTClose.Text = "Close";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // ForestSimulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 282);
            this.Controls.Add(this.listBoxResults);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ForestSimulation";
            this.Text = "Forest simulation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

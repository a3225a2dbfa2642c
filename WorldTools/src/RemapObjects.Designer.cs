using System.Windows.Forms;

namespace WorldTools
{
    partial class RemapObjects
    {
        private System.ComponentModel.IContainer components = null;

        private ListBox ListBoxTemplate;
        private Button BTAdd;
        private Label label1;
        private NumericUpDown NUDPercentage;
        private Button BTRemap;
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
            this.ListBoxTemplate = new System.Windows.Forms.ListBox();
            this.BTAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.NUDPercentage = new System.Windows.Forms.NumericUpDown();
            this.BTRemap = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // ListBoxTemplate
            // 
            this.ListBoxTemplate.Location = new System.Drawing.Point(8, 9);
            this.ListBoxTemplate.Name = "ListBoxTemplate";
            this.ListBoxTemplate.Size = new System.Drawing.Size(320, 199);
            this.ListBoxTemplate.TabIndex = 0;
            // 
            // BTAdd
            // 
            this.BTAdd.Location = new System.Drawing.Point(8, 216);
            this.BTAdd.Name = "BTAdd";
            this.BTAdd.Size = new System.Drawing.Size(100, 28);
            this.BTAdd.TabIndex = 1;
            this.BTAdd.Text = "Add object";
            this.BTAdd.UseVisualStyleBackColor = true;
            this.BTAdd.Click += new System.EventHandler(this.BTAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 258);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Objects to remap %";
            // 
            // NUDPercentage
            // 
            this.NUDPercentage.DecimalPlaces = 1;
            this.NUDPercentage.Location = new System.Drawing.Point(120, 256);
            this.NUDPercentage.Name = "NUDPercentage";
            this.NUDPercentage.Size = new System.Drawing.Size(70, 20);
            this.NUDPercentage.TabIndex = 3;
            this.NUDPercentage.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // BTRemap
            // 
            this.BTRemap.Location = new System.Drawing.Point(174, 288);
            this.BTRemap.Name = "BTRemap";
            this.BTRemap.Size = new System.Drawing.Size(75, 28);
            this.BTRemap.TabIndex = 4;
            this.BTRemap.Text = "Remap";
            this.BTRemap.UseVisualStyleBackColor = true;
            this.BTRemap.Click += new System.EventHandler(this.BTRemap_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(253, 288);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(75, 28);
            this.BTClose.TabIndex = 5;
            this.BTClose.Text = "Close";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // RemapObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 324);
            this.Controls.Add(this.ListBoxTemplate);
            this.Controls.Add(this.BTAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NUDPercentage);
            this.Controls.Add(this.BTRemap);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RemapObjects";
            this.Text = "Remap forest objects";
            ((System.ComponentModel.ISupportInitialize)(this.NUDPercentage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

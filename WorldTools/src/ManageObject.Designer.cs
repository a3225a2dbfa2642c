using System.Windows.Forms;

namespace WorldTools
{
    partial class ManageObject
    {
        private System.ComponentModel.IContainer components = null;

        private ListBox ListBoxObjects;
        private Label label1;
        private NumericUpDown NUDProbability;
        private Button BTAdd;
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
            this.ListBoxObjects = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.NUDProbability = new System.Windows.Forms.NumericUpDown();
            this.BTAdd = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDProbability)).BeginInit();
            this.SuspendLayout();
            // 
            // ListBoxObjects
            // 
            this.ListBoxObjects.Location = new System.Drawing.Point(8, 9);
            this.ListBoxObjects.Name = "ListBoxObjects";
            this.ListBoxObjects.Size = new System.Drawing.Size(320, 251);
            this.ListBoxObjects.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 276);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Probability %";
            // 
            // NUDProbability
            // 
            this.NUDProbability.DecimalPlaces = 1;
            this.NUDProbability.Location = new System.Drawing.Point(90, 274);
            this.NUDProbability.Name = "NUDProbability";
            this.NUDProbability.Size = new System.Drawing.Size(70, 20);
            this.NUDProbability.TabIndex = 2;
            this.NUDProbability.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // BTAdd
            // 
            this.BTAdd.Location = new System.Drawing.Point(174, 270);
            this.BTAdd.Name = "BTAdd";
            this.BTAdd.Size = new System.Drawing.Size(75, 28);
            this.BTAdd.TabIndex = 3;
            this.BTAdd.Text = "Add";
            this.BTAdd.UseVisualStyleBackColor = true;
            this.BTAdd.Click += new System.EventHandler(this.BTAdd_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(253, 270);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(75, 28);
            this.BTClose.TabIndex = 4;
            this.BTClose.Text = "Close";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // ManageObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 306);
            this.Controls.Add(this.ListBoxObjects);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NUDProbability);
            this.Controls.Add(this.BTAdd);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AddObject";
            this.Text = "Add object";
            ((System.ComponentModel.ISupportInitialize)(this.NUDProbability)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

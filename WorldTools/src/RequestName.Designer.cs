using System.Windows.Forms;

namespace WorldTools
{
    partial class RequestName
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private TextBox TBName;
        private Button BTOk;
        private Button BTCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.TBName = new System.Windows.Forms.TextBox();
            this.BTOk = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Template name";
            // 
            // TBName
            // 
            this.TBName.Location = new System.Drawing.Point(100, 9);
            this.TBName.Name = "TBName";
            this.TBName.Size = new System.Drawing.Size(220, 20);
            this.TBName.TabIndex = 1;
            // 
            // BTOk
            // 
            this.BTOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BTOk.Location = new System.Drawing.Point(164, 40);
            this.BTOk.Name = "BTOk";
            this.BTOk.Size = new System.Drawing.Size(75, 23);
            this.BTOk.TabIndex = 2;
            this.BTOk.Text = "OK";
            this.BTOk.UseVisualStyleBackColor = true;
            // 
            // BTCancel
            // 
            this.BTCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTCancel.Location = new System.Drawing.Point(245, 40);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(75, 23);
            this.BTCancel.TabIndex = 3;
            this.BTCancel.Text = "Cancel";
            this.BTCancel.UseVisualStyleBackColor = true;
            // 
            // RequestName
            // 
            this.AcceptButton = this.BTOk;
            this.CancelButton = this.BTCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 72);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TBName);
            this.Controls.Add(this.BTOk);
            this.Controls.Add(this.BTCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RequestName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Template name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

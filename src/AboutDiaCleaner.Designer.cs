namespace DiaCleaner
{
    partial class AboutDiaCleaner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.LBLName = new System.Windows.Forms.Label();
            this.LBLVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LBLName
            // 
            this.LBLName.AutoSize = true;
            this.LBLName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLName.ForeColor = System.Drawing.Color.Blue;
            this.LBLName.Location = new System.Drawing.Point(20, 20);
            this.LBLName.Name = "LBLName";
            this.LBLName.TabIndex = 0;
            this.LBLName.Text = "DiaCleaner";
            // 
            // LBLVersion
            // 
            this.LBLVersion.AutoSize = true;
            this.LBLVersion.Location = new System.Drawing.Point(22, 60);
            this.LBLVersion.Name = "LBLVersion";
            this.LBLVersion.TabIndex = 1;
            // 
            // AboutDiaCleaner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.LBLVersion);
            this.Controls.Add(this.LBLName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDiaCleaner";
            this.Text = "DiaCleaner";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LBLName;
        private System.Windows.Forms.Label LBLVersion;
    }
}

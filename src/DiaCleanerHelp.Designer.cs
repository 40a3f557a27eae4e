namespace DiaCleaner
{
    partial class DiaCleanerHelp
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
            this.LBLHeading = new System.Windows.Forms.Label();
            this.TBXHelp1 = new System.Windows.Forms.TextBox();
            this.TBXHelp2 = new System.Windows.Forms.TextBox();
            this.PBXCleaningSection = new System.Windows.Forms.PictureBox();
            this.BTNExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PBXCleaningSection)).BeginInit();
            this.SuspendLayout();
            // 
            // LBLHeading
            // 
            this.LBLHeading.AutoSize = true;
            this.LBLHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLHeading.ForeColor = System.Drawing.Color.Blue;
            this.LBLHeading.Location = new System.Drawing.Point(12, 12);
            this.LBLHeading.Name = "LBLHeading";
            this.LBLHeading.TabIndex = 0;
            // 
            // TBXHelp1
            // 
            this.TBXHelp1.BackColor = System.Drawing.Color.White;
            this.TBXHelp1.Location = new System.Drawing.Point(12, 45);
            this.TBXHelp1.Multiline = true;
            this.TBXHelp1.Name = "TBXHelp1";
            this.TBXHelp1.ReadOnly = true;
            this.TBXHelp1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBXHelp1.Size = new System.Drawing.Size(560, 360);
            this.TBXHelp1.TabIndex = 1;
            this.TBXHelp1.TabStop = false;
            // 
            // TBXHelp2
            // 
            this.TBXHelp2.BackColor = System.Drawing.Color.White;
            this.TBXHelp2.Location = new System.Drawing.Point(12, 415);
            this.TBXHelp2.Multiline = true;
            this.TBXHelp2.Name = "TBXHelp2";
            this.TBXHelp2.ReadOnly = true;
            this.TBXHelp2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBXHelp2.Size = new System.Drawing.Size(560, 180);
            this.TBXHelp2.TabIndex = 2;
            this.TBXHelp2.TabStop = false;
            // 
            // PBXCleaningSection
            // 
            this.PBXCleaningSection.Location = new System.Drawing.Point(585, 45);
            this.PBXCleaningSection.Name = "PBXCleaningSection";
            this.PBXCleaningSection.Size = new System.Drawing.Size(400, 550);
            this.PBXCleaningSection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBXCleaningSection.TabIndex = 3;
            this.PBXCleaningSection.TabStop = false;
            // 
            // BTNExit
            // 
            this.BTNExit.Location = new System.Drawing.Point(887, 605);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(98, 23);
            this.BTNExit.TabIndex = 4;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // DiaCleanerHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(997, 640);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.PBXCleaningSection);
            this.Controls.Add(this.TBXHelp2);
            this.Controls.Add(this.TBXHelp1);
            this.Controls.Add(this.LBLHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DiaCleanerHelp";
            ((System.ComponentModel.ISupportInitialize)(this.PBXCleaningSection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LBLHeading;
        private System.Windows.Forms.TextBox TBXHelp1;
        private System.Windows.Forms.TextBox TBXHelp2;
        private System.Windows.Forms.PictureBox PBXCleaningSection;
        private System.Windows.Forms.Button BTNExit;
    }
}

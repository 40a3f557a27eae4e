namespace DiaCleaner
{
    partial class LogdateiAnzeige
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
            this.logList = new System.Windows.Forms.ListBox();
            this.LBLHeadline = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // logList
            // 
            this.logList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logList.FormattingEnabled = true;
            this.logList.Location = new System.Drawing.Point(12, 38);
            this.logList.Name = "logList";
            this.logList.Size = new System.Drawing.Size(776, 442);
            this.logList.TabIndex = 0;
            // 
            // LBLHeadline
            // 
            this.LBLHeadline.AutoSize = true;
            this.LBLHeadline.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLHeadline.ForeColor = System.Drawing.Color.Blue;
            this.LBLHeadline.Location = new System.Drawing.Point(13, 13);
            this.LBLHeadline.Name = "LBLHeadline";
            this.LBLHeadline.Size = new System.Drawing.Size(192, 20);
            this.LBLHeadline.TabIndex = 1;
            this.LBLHeadline.Text = "Einträge der Log-Datei";
            // 
            // LogdateiAnzeige
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 485);
            this.Controls.Add(this.LBLHeadline);
            this.Controls.Add(this.logList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "LogdateiAnzeige";
            this.Text = "LogdateAnzeige";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogdateiAnzeige_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox logList;
        private System.Windows.Forms.Label LBLHeadline;
    }
}

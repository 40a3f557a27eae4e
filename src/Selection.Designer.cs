namespace DiaCleaner
{
    partial class Selection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                this.replRect.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.PBXSelectedSection = new System.Windows.Forms.PictureBox();
            this.BTNApply = new System.Windows.Forms.Button();
            this.TBXMsg = new System.Windows.Forms.TextBox();
            this.BTNUndo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PBXSelectedSection)).BeginInit();
            this.SuspendLayout();
            // 
            // PBXSelectedSection
            // 
            this.PBXSelectedSection.Location = new System.Drawing.Point(2, 3);
            this.PBXSelectedSection.Name = "PBXSelectedSection";
            this.PBXSelectedSection.Size = new System.Drawing.Size(200, 200);
            this.PBXSelectedSection.TabIndex = 0;
            this.PBXSelectedSection.TabStop = false;
            this.PBXSelectedSection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PBXSelectedSection_MouseClick);
            this.PBXSelectedSection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PBXSelectedSection_MouseDown);
            this.PBXSelectedSection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PBXSelectedSection_MouseMove);
            this.PBXSelectedSection.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PBXSelectedSection_MouseUp);
            // 
            // BTNApply
            // 
            this.BTNApply.Location = new System.Drawing.Point(105, 237);
            this.BTNApply.Name = "BTNApply";
            this.BTNApply.Size = new System.Drawing.Size(97, 25);
            this.BTNApply.TabIndex = 3;
            this.BTNApply.Text = "Übernehmen";
            this.BTNApply.UseVisualStyleBackColor = true;
            this.BTNApply.Click += new System.EventHandler(this.BTNApply_Click);
            // 
            // TBXMsg
            // 
            this.TBXMsg.BackColor = System.Drawing.Color.White;
            this.TBXMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBXMsg.ForeColor = System.Drawing.Color.Red;
            this.TBXMsg.Location = new System.Drawing.Point(5, 209);
            this.TBXMsg.Name = "TBXMsg";
            this.TBXMsg.ReadOnly = true;
            this.TBXMsg.Size = new System.Drawing.Size(197, 22);
            this.TBXMsg.TabIndex = 4;
            this.TBXMsg.Text = " keine Farbe definiert";
            // 
            // BTNUndo
            // 
            this.BTNUndo.Location = new System.Drawing.Point(5, 237);
            this.BTNUndo.Name = "BTNUndo";
            this.BTNUndo.Size = new System.Drawing.Size(94, 25);
            this.BTNUndo.TabIndex = 5;
            this.BTNUndo.Text = "Grundstellung";
            this.BTNUndo.UseVisualStyleBackColor = true;
            this.BTNUndo.Click += new System.EventHandler(this.BTNUndo_Click);
            // 
            // Selection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(205, 268);
            this.Controls.Add(this.BTNUndo);
            this.Controls.Add(this.TBXMsg);
            this.Controls.Add(this.BTNApply);
            this.Controls.Add(this.PBXSelectedSection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Selection";
            this.Text = "Selection";
            ((System.ComponentModel.ISupportInitialize)(this.PBXSelectedSection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PBXSelectedSection;
        private System.Windows.Forms.Button BTNApply;
        private System.Windows.Forms.TextBox TBXMsg;
        private System.Windows.Forms.Button BTNUndo;
    }
}

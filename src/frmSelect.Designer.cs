namespace 디씨헌터
{
    partial class frmSelect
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelect));
            this.GB_Select = new System.Windows.Forms.GroupBox();
            this.rdREPLY = new System.Windows.Forms.RadioButton();
            this.rdPOST = new System.Windows.Forms.RadioButton();
            this.Btn_Next = new System.Windows.Forms.Button();
            this.GB_Select.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Select
            // 
            this.GB_Select.Controls.Add(this.rdREPLY);
            this.GB_Select.Controls.Add(this.rdPOST);
            this.GB_Select.Location = new System.Drawing.Point(13, 13);
            this.GB_Select.Name = "GB_Select";
            this.GB_Select.Size = new System.Drawing.Size(180, 50);
            this.GB_Select.TabIndex = 0;
            this.GB_Select.TabStop = false;
            this.GB_Select.Text = "삭제할 항목";
            // 
            // rdPOST
            // 
            this.rdPOST.AutoSize = true;
            this.rdPOST.Checked = true;
            this.rdPOST.Location = new System.Drawing.Point(21, 21);
            this.rdPOST.Name = "rdPOST";
            this.rdPOST.Size = new System.Drawing.Size(59, 16);
            this.rdPOST.TabIndex = 0;
            this.rdPOST.TabStop = true;
            this.rdPOST.Text = "게시물";
            this.rdPOST.UseVisualStyleBackColor = true;
            // 
            // rdREPLY
            // 
            this.rdREPLY.AutoSize = true;
            this.rdREPLY.Location = new System.Drawing.Point(100, 21);
            this.rdREPLY.Name = "rdREPLY";
            this.rdREPLY.Size = new System.Drawing.Size(47, 16);
            this.rdREPLY.TabIndex = 1;
            this.rdREPLY.Text = "댓글";
            this.rdREPLY.UseVisualStyleBackColor = true;
            // 
            // Btn_Next
            // 
            this.Btn_Next.Location = new System.Drawing.Point(200, 18);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new System.Drawing.Size(70, 45);
            this.Btn_Next.TabIndex = 2;
            this.Btn_Next.Text = "다음";
            this.Btn_Next.UseVisualStyleBackColor = true;
            this.Btn_Next.Click += new System.EventHandler(this.Btn_Next_Click);
            // 
            // frmSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 76);
            this.Controls.Add(this.Btn_Next);
            this.Controls.Add(this.GB_Select);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DCHunter - 선택";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelect_FormClosing);
            this.GB_Select.ResumeLayout(false);
            this.GB_Select.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.GroupBox GB_Select;
        internal System.Windows.Forms.RadioButton rdPOST;
        internal System.Windows.Forms.RadioButton rdREPLY;
        private System.Windows.Forms.Button Btn_Next;
    }
}

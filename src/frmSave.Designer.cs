namespace 디씨헌터
{
    partial class frmSave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSave));
            this.GB_Option = new System.Windows.Forms.GroupBox();
            this.CB_Success = new System.Windows.Forms.CheckBox();
            this.CB_proof = new System.Windows.Forms.CheckBox();
            this.CB_Delete = new System.Windows.Forms.CheckBox();
            this.CB_Wait = new System.Windows.Forms.CheckBox();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Return = new System.Windows.Forms.Button();
            this.GB_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Option
            // 
            this.GB_Option.Controls.Add(this.CB_Success);
            this.GB_Option.Controls.Add(this.CB_proof);
            this.GB_Option.Controls.Add(this.CB_Delete);
            this.GB_Option.Controls.Add(this.CB_Wait);
            this.GB_Option.Location = new System.Drawing.Point(16, 7);
            this.GB_Option.Name = "GB_Option";
            this.GB_Option.Size = new System.Drawing.Size(305, 49);
            this.GB_Option.TabIndex = 0;
            this.GB_Option.TabStop = false;
            this.GB_Option.Text = "내용";
            // 
            // CB_Success
            // 
            this.CB_Success.AutoSize = true;
            this.CB_Success.Location = new System.Drawing.Point(96, 19);
            this.CB_Success.Name = "CB_Success";
            this.CB_Success.Size = new System.Drawing.Size(48, 16);
            this.CB_Success.TabIndex = 4;
            this.CB_Success.Text = "성공";
            this.CB_Success.UseVisualStyleBackColor = true;
            // 
            // CB_proof
            // 
            this.CB_proof.AutoSize = true;
            this.CB_proof.Checked = true;
            this.CB_proof.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_proof.Location = new System.Drawing.Point(220, 19);
            this.CB_proof.Name = "CB_proof";
            this.CB_proof.Size = new System.Drawing.Size(60, 16);
            this.CB_proof.TabIndex = 2;
            this.CB_proof.Text = "증명중";
            this.CB_proof.UseVisualStyleBackColor = true;
            // 
            // CB_Delete
            // 
            this.CB_Delete.AutoSize = true;
            this.CB_Delete.Checked = true;
            this.CB_Delete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_Delete.Location = new System.Drawing.Point(158, 19);
            this.CB_Delete.Name = "CB_Delete";
            this.CB_Delete.Size = new System.Drawing.Size(48, 16);
            this.CB_Delete.TabIndex = 1;
            this.CB_Delete.Text = "실패";
            this.CB_Delete.UseVisualStyleBackColor = true;
            // 
            // CB_Wait
            // 
            this.CB_Wait.AutoSize = true;
            this.CB_Wait.Checked = true;
            this.CB_Wait.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_Wait.Location = new System.Drawing.Point(34, 19);
            this.CB_Wait.Name = "CB_Wait";
            this.CB_Wait.Size = new System.Drawing.Size(48, 16);
            this.CB_Wait.TabIndex = 0;
            this.CB_Wait.Text = "대기";
            this.CB_Wait.UseVisualStyleBackColor = true;
            // 
            // Btn_Save
            // 
            this.Btn_Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Save.Location = new System.Drawing.Point(16, 62);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(151, 31);
            this.Btn_Save.TabIndex = 2;
            this.Btn_Save.Text = "저장";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Return
            // 
            this.Btn_Return.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Return.Location = new System.Drawing.Point(170, 62);
            this.Btn_Return.Name = "Btn_Return";
            this.Btn_Return.Size = new System.Drawing.Size(151, 31);
            this.Btn_Return.TabIndex = 3;
            this.Btn_Return.Text = "돌아가기";
            this.Btn_Return.UseVisualStyleBackColor = true;
            // 
            // frmSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(337, 100);
            this.Controls.Add(this.Btn_Return);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.GB_Option);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DCHunter - 저장";
            this.Load += new System.EventHandler(this.frmSave_Load);
            this.GB_Option.ResumeLayout(false);
            this.GB_Option.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GB_Option;
        private System.Windows.Forms.CheckBox CB_proof;
        private System.Windows.Forms.CheckBox CB_Delete;
        private System.Windows.Forms.CheckBox CB_Wait;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button Btn_Return;
        private System.Windows.Forms.CheckBox CB_Success;
    }
}

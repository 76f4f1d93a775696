namespace 디씨헌터
{
    partial class FrmLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.Group_Login = new System.Windows.Forms.GroupBox();
            this.Btn_Login = new System.Windows.Forms.Button();
            this.txtPW = new System.Windows.Forms.MaskedTextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lb_pw = new System.Windows.Forms.Label();
            this.lb_id = new System.Windows.Forms.Label();
            this.Group_Login.SuspendLayout();
            this.SuspendLayout();
            // 
            // Group_Login
            // 
            this.Group_Login.Controls.Add(this.Btn_Login);
            this.Group_Login.Controls.Add(this.txtPW);
            this.Group_Login.Controls.Add(this.txtID);
            this.Group_Login.Controls.Add(this.lb_pw);
            this.Group_Login.Controls.Add(this.lb_id);
            this.Group_Login.Location = new System.Drawing.Point(13, 13);
            this.Group_Login.Name = "Group_Login";
            this.Group_Login.Size = new System.Drawing.Size(278, 86);
            this.Group_Login.TabIndex = 1;
            this.Group_Login.TabStop = false;
            this.Group_Login.Text = "로그인";
            // 
            // Btn_Login
            // 
            this.Btn_Login.Location = new System.Drawing.Point(200, 27);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(57, 47);
            this.Btn_Login.TabIndex = 4;
            this.Btn_Login.Text = "로그인";
            this.Btn_Login.UseVisualStyleBackColor = true;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // txtPW
            // 
            this.txtPW.Location = new System.Drawing.Point(89, 54);
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '*';
            this.txtPW.Size = new System.Drawing.Size(100, 21);
            this.txtPW.TabIndex = 3;
            this.txtPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPW_KeyPress);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(89, 27);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 21);
            this.txtID.TabIndex = 2;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // lb_pw
            // 
            this.lb_pw.AutoSize = true;
            this.lb_pw.Location = new System.Drawing.Point(21, 54);
            this.lb_pw.Name = "lb_pw";
            this.lb_pw.Size = new System.Drawing.Size(61, 12);
            this.lb_pw.TabIndex = 1;
            this.lb_pw.Text = "비밀번호 :";
            // 
            // lb_id
            // 
            this.lb_id.AutoSize = true;
            this.lb_id.Location = new System.Drawing.Point(33, 27);
            this.lb_id.Name = "lb_id";
            this.lb_id.Size = new System.Drawing.Size(49, 12);
            this.lb_id.TabIndex = 0;
            this.lb_id.Text = "아이디 :";
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(304, 113);
            this.Controls.Add(this.Group_Login);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DCHunter 1.0 by 홍길동♪";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.Group_Login.ResumeLayout(false);
            this.Group_Login.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.GroupBox Group_Login;
        internal System.Windows.Forms.MaskedTextBox txtPW;
        internal System.Windows.Forms.TextBox txtID;
        internal System.Windows.Forms.Label lb_pw;
        internal System.Windows.Forms.Label lb_id;
        private System.Windows.Forms.Button Btn_Login;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 디씨헌터
{
    public partial class frmSaveURL : Form
    {
        private IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveURL));
            this.Btn_Return = new System.Windows.Forms.Button();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.GB_Option = new System.Windows.Forms.GroupBox();
            this.CB_Success = new System.Windows.Forms.CheckBox();
            this.CB_proof = new System.Windows.Forms.CheckBox();
            this.CB_Delete = new System.Windows.Forms.CheckBox();
            this.CB_Wait = new System.Windows.Forms.CheckBox();
            this.GB_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Return
            // 
            this.Btn_Return.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Return.Location = new System.Drawing.Point(170, 62);
            this.Btn_Return.Name = "Btn_Return";
            this.Btn_Return.Size = new System.Drawing.Size(151, 31);
            this.Btn_Return.TabIndex = 6;
            this.Btn_Return.Text = "돌아가기";
            this.Btn_Return.UseVisualStyleBackColor = true;
            // 
            // Btn_Save
            // 
            this.Btn_Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Save.Location = new System.Drawing.Point(16, 62);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(151, 31);
            this.Btn_Save.TabIndex = 5;
            this.Btn_Save.Text = "저장";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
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
            this.GB_Option.TabIndex = 4;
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
            // frmSaveURL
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
            this.Name = "frmSaveURL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DCHunter - 주소 저장";
            this.GB_Option.ResumeLayout(false);
            this.GB_Option.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Button Btn_Return;
        private Button Btn_Save;
        private GroupBox GB_Option;
        private CheckBox CB_Success;
        private CheckBox CB_proof;
        private CheckBox CB_Delete;
        private CheckBox CB_Wait;
    }
}

using 디씨헌터;

namespace 디씨헌터
{
    partial class FrmList
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button BtnDB;
        internal System.Windows.Forms.Button BtnStart;
        internal System.Windows.Forms.Button BtnSelect;
        internal System.Windows.Forms.ListView ListView;
        internal System.Windows.Forms.ColumnHeader GallName;
        internal System.Windows.Forms.ColumnHeader Comment;
        internal System.Windows.Forms.ColumnHeader GallCode;
        internal System.Windows.Forms.Button BtnReturn;
        private System.Windows.Forms.ContextMenuStrip CMS_ListView;
        private System.Windows.Forms.ToolStripMenuItem CMS_ListView_LoadInfo;
        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmList));
            this.BtnDB = new System.Windows.Forms.Button();
            this.BtnStart = new System.Windows.Forms.Button();
            this.BtnSelect = new System.Windows.Forms.Button();
            this.ListView = new System.Windows.Forms.ListView();
            this.GallName = new System.Windows.Forms.ColumnHeader();
            this.Comment = new System.Windows.Forms.ColumnHeader();
            this.GallCode = new System.Windows.Forms.ColumnHeader();
            this.CMS_ListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMS_ListView_LoadInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnReturn = new System.Windows.Forms.Button();
            this.CMS_ListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnDB
            // 
            this.BtnDB.Location = new System.Drawing.Point(8, 356);
            this.BtnDB.Name = "BtnDB";
            this.BtnDB.Size = new System.Drawing.Size(290, 42);
            this.BtnDB.TabIndex = 9;
            this.BtnDB.Text = "갤러리 DB 업데이트";
            this.BtnDB.UseVisualStyleBackColor = true;
            this.BtnDB.Click += new System.EventHandler(this.BtnDB_Click);
            // 
            // BtnStart
            // 
            this.BtnStart.Enabled = false;
            this.BtnStart.Location = new System.Drawing.Point(8, 315);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Size = new System.Drawing.Size(290, 42);
            this.BtnStart.TabIndex = 8;
            this.BtnStart.Text = "시작";
            this.BtnStart.UseVisualStyleBackColor = true;
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // BtnSelect
            // 
            this.BtnSelect.Location = new System.Drawing.Point(8, 274);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Size = new System.Drawing.Size(290, 42);
            this.BtnSelect.TabIndex = 7;
            this.BtnSelect.Text = "전체선택";
            this.BtnSelect.UseVisualStyleBackColor = true;
            this.BtnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // ListView
            // 
            this.ListView.CheckBoxes = true;
            this.ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.GallName,
            this.Comment,
            this.GallCode});
            this.ListView.ContextMenuStrip = this.CMS_ListView;
            this.ListView.Location = new System.Drawing.Point(8, 2);
            this.ListView.Name = "ListView";
            this.ListView.Size = new System.Drawing.Size(290, 272);
            this.ListView.TabIndex = 6;
            this.ListView.UseCompatibleStateImageBehavior = false;
            this.ListView.View = System.Windows.Forms.View.Details;
            // 
            // GallName
            // 
            this.GallName.Text = "갤러리 명";
            this.GallName.Width = 172;
            // 
            // Comment
            // 
            this.Comment.Text = "댓글 수";
            this.Comment.Width = 68;
            // 
            // GallCode
            // 
            this.GallCode.Text = "Code";
            this.GallCode.Width = 43;
            // 
            // CMS_ListView
            // 
            this.CMS_ListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMS_ListView_LoadInfo});
            this.CMS_ListView.Name = "CMS_ListView";
            this.CMS_ListView.Size = new System.Drawing.Size(123, 26);
            // 
            // CMS_ListView_LoadInfo
            // 
            this.CMS_ListView_LoadInfo.Enabled = false;
            this.CMS_ListView_LoadInfo.Name = "CMS_ListView_LoadInfo";
            this.CMS_ListView_LoadInfo.Size = new System.Drawing.Size(122, 22);
            this.CMS_ListView_LoadInfo.Text = "불러오기";
            this.CMS_ListView_LoadInfo.Click += new System.EventHandler(this.CMS_ListView_LoadInfo_Click);
            // 
            // BtnReturn
            // 
            this.BtnReturn.Location = new System.Drawing.Point(8, 397);
            this.BtnReturn.Name = "BtnReturn";
            this.BtnReturn.Size = new System.Drawing.Size(290, 42);
            this.BtnReturn.TabIndex = 10;
            this.BtnReturn.Text = "돌아가기/로그아웃";
            this.BtnReturn.UseVisualStyleBackColor = true;
            this.BtnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
            // 
            // FrmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(306, 444);
            this.Controls.Add(this.BtnReturn);
            this.Controls.Add(this.BtnDB);
            this.Controls.Add(this.BtnStart);
            this.Controls.Add(this.BtnSelect);
            this.Controls.Add(this.ListView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DCHunter - 갤러리 선택";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmList_FormClosing);
            this.Load += new System.EventHandler(this.FrmList_Load);
            this.Shown += new System.EventHandler(this.FrmList_Shown);
            this.CMS_ListView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

namespace 디씨헌터
{
    partial class frmPlatform
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlatform));
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.Lb_cnt = new System.Windows.Forms.Label();
            this.ListView = new System.Windows.Forms.ListView();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.CMS_ListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMS_Listview_SaveInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.CMS_ListView_SaveURL = new System.Windows.Forms.ToolStripMenuItem();
            this.Btn_gallset = new System.Windows.Forms.Button();
            this.CB_GallList = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.IL_select = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.IL_Situation = new System.Windows.Forms.ImageList(this.components);
            this.Panel_Situation = new System.Windows.Forms.Panel();
            this.ProgressCnt = new System.Windows.Forms.ProgressBar();
            this.Image_Situation = new System.Windows.Forms.PictureBox();
            this.Btn_allselect = new System.Windows.Forms.PictureBox();
            this.Btn_logout = new System.Windows.Forms.PictureBox();
            this.Btn_refresh = new System.Windows.Forms.PictureBox();
            this.Btn_del = new System.Windows.Forms.PictureBox();
            this.CMS_ListView.SuspendLayout();
            this.Panel_Situation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Image_Situation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_allselect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_logout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_del)).BeginInit();
            this.SuspendLayout();
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Location = new System.Drawing.Point(549, 13);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(146, 12);
            this.LinkLabel1.TabIndex = 23;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "http://author-blog.example";
            // 
            // Lb_cnt
            // 
            this.Lb_cnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lb_cnt.AutoSize = true;
            this.Lb_cnt.Location = new System.Drawing.Point(687, 42);
            this.Lb_cnt.Name = "Lb_cnt";
            this.Lb_cnt.Size = new System.Drawing.Size(5, 12);
            this.Lb_cnt.TabIndex = 18;
            this.Lb_cnt.Text = "\r\n";
            this.Lb_cnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ListView
            // 
            this.ListView.CheckBoxes = true;
            this.ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader2,
            this.ColumnHeader5,
            this.ColumnHeader3,
            this.ColumnHeader4,
            this.ColumnHeader1});
            this.ListView.ContextMenuStrip = this.CMS_ListView;
            this.ListView.Location = new System.Drawing.Point(20, 57);
            this.ListView.Name = "ListView";
            this.ListView.Size = new System.Drawing.Size(675, 371);
            this.ListView.TabIndex = 17;
            this.ListView.UseCompatibleStateImageBehavior = false;
            this.ListView.View = System.Windows.Forms.View.Details;
            this.ListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "No";
            // 
            // ColumnHeader5
            // 
            this.ColumnHeader5.Text = "닉네임";
            this.ColumnHeader5.Width = 110;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "갤러리";
            this.ColumnHeader3.Width = 96;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Text = "내용";
            this.ColumnHeader4.Width = 341;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "비고";
            // 
            // CMS_ListView
            // 
            this.CMS_ListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMS_Listview_SaveInfo,
            this.CMS_ListView_SaveURL});
            this.CMS_ListView.Name = "CMS_ListView";
            this.CMS_ListView.Size = new System.Drawing.Size(155, 70);
            // 
            // CMS_Listview_SaveInfo
            // 
            this.CMS_Listview_SaveInfo.Name = "CMS_Listview_SaveInfo";
            this.CMS_Listview_SaveInfo.Size = new System.Drawing.Size(154, 22);
            this.CMS_Listview_SaveInfo.Text = "삭제 정보 저장";
            this.CMS_Listview_SaveInfo.Click += new System.EventHandler(this.CMS_Listview_SaveInfo_Click);
            // 
            // CMS_ListView_SaveURL
            // 
            this.CMS_ListView_SaveURL.Name = "CMS_ListView_SaveURL";
            this.CMS_ListView_SaveURL.Size = new System.Drawing.Size(154, 22);
            this.CMS_ListView_SaveURL.Text = "주소 저장";
            this.CMS_ListView_SaveURL.Click += new System.EventHandler(this.CMS_ListView_SaveURL_Click);
            // 
            // Btn_gallset
            // 
            this.Btn_gallset.Location = new System.Drawing.Point(227, 28);
            this.Btn_gallset.Name = "Btn_gallset";
            this.Btn_gallset.Size = new System.Drawing.Size(52, 22);
            this.Btn_gallset.TabIndex = 27;
            this.Btn_gallset.Text = "설정";
            this.Btn_gallset.UseVisualStyleBackColor = true;
            this.Btn_gallset.Click += new System.EventHandler(this.Btn_gallset_Click);
            // 
            // CB_GallList
            // 
            this.CB_GallList.FormattingEnabled = true;
            this.CB_GallList.Location = new System.Drawing.Point(100, 29);
            this.CB_GallList.Name = "CB_GallList";
            this.CB_GallList.Size = new System.Drawing.Size(121, 20);
            this.CB_GallList.TabIndex = 26;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(98, 13);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(123, 12);
            this.Label4.TabIndex = 25;
            this.Label4.Text = "특정갤러리 선택/제외";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(515, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "By...\r\n";
            // 
            // IL_select
            // 
            this.IL_select.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_select.ImageStream")));
            this.IL_select.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_select.Images.SetKeyName(0, "AS");
            this.IL_select.Images.SetKeyName(1, "SA");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(515, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "Designed by \"Pixelmoon\" Thanks!\r\n";
            // 
            // IL_Situation
            // 
            this.IL_Situation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_Situation.ImageStream")));
            this.IL_Situation.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_Situation.Images.SetKeyName(0, "GetContent");
            this.IL_Situation.Images.SetKeyName(1, "RemoveContent");
            this.IL_Situation.Images.SetKeyName(2, "GetReply");
            this.IL_Situation.Images.SetKeyName(3, "RemoveReply");
            // 
            // Panel_Situation
            // 
            this.Panel_Situation.Controls.Add(this.ProgressCnt);
            this.Panel_Situation.Controls.Add(this.Image_Situation);
            this.Panel_Situation.Location = new System.Drawing.Point(243, 194);
            this.Panel_Situation.Name = "Panel_Situation";
            this.Panel_Situation.Size = new System.Drawing.Size(228, 49);
            this.Panel_Situation.TabIndex = 36;
            this.Panel_Situation.Visible = false;
            // 
            // ProgressCnt
            // 
            this.ProgressCnt.Location = new System.Drawing.Point(0, 26);
            this.ProgressCnt.Name = "ProgressCnt";
            this.ProgressCnt.Size = new System.Drawing.Size(228, 22);
            this.ProgressCnt.TabIndex = 37;
            // 
            // Image_Situation
            // 
            this.Image_Situation.Location = new System.Drawing.Point(0, 0);
            this.Image_Situation.Name = "Image_Situation";
            this.Image_Situation.Size = new System.Drawing.Size(228, 27);
            this.Image_Situation.TabIndex = 36;
            this.Image_Situation.TabStop = false;
            // 
            // Btn_allselect
            // 
            this.Btn_allselect.BackColor = System.Drawing.Color.Transparent;
            this.Btn_allselect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_allselect.Image = ((System.Drawing.Image)(resources.GetObject("Btn_allselect.Image")));
            this.Btn_allselect.Location = new System.Drawing.Point(20, 11);
            this.Btn_allselect.Name = "Btn_allselect";
            this.Btn_allselect.Size = new System.Drawing.Size(70, 38);
            this.Btn_allselect.TabIndex = 31;
            this.Btn_allselect.TabStop = false;
            this.Btn_allselect.Tag = "전체선택";
            this.Btn_allselect.Click += new System.EventHandler(this.Btn_allselect_Click);
            this.Btn_allselect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_allselect_MouseDown);
            this.Btn_allselect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_allselect_MouseUp);
            // 
            // Btn_logout
            // 
            this.Btn_logout.BackColor = System.Drawing.Color.Transparent;
            this.Btn_logout.Image = ((System.Drawing.Image)(resources.GetObject("Btn_logout.Image")));
            this.Btn_logout.Location = new System.Drawing.Point(439, 11);
            this.Btn_logout.Name = "Btn_logout";
            this.Btn_logout.Size = new System.Drawing.Size(70, 38);
            this.Btn_logout.TabIndex = 30;
            this.Btn_logout.TabStop = false;
            this.Btn_logout.Click += new System.EventHandler(this.Btn_logout_Click);
            this.Btn_logout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_logout_MouseDown);
            this.Btn_logout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_logout_MouseUp);
            // 
            // Btn_refresh
            // 
            this.Btn_refresh.BackColor = System.Drawing.Color.Transparent;
            this.Btn_refresh.Image = ((System.Drawing.Image)(resources.GetObject("Btn_refresh.Image")));
            this.Btn_refresh.Location = new System.Drawing.Point(363, 11);
            this.Btn_refresh.Name = "Btn_refresh";
            this.Btn_refresh.Size = new System.Drawing.Size(70, 38);
            this.Btn_refresh.TabIndex = 29;
            this.Btn_refresh.TabStop = false;
            this.Btn_refresh.Click += new System.EventHandler(this.Btn_refresh_Click);
            this.Btn_refresh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_refresh_MouseDown);
            this.Btn_refresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_refresh_MouseUp);
            // 
            // Btn_del
            // 
            this.Btn_del.BackColor = System.Drawing.Color.Transparent;
            this.Btn_del.Image = ((System.Drawing.Image)(resources.GetObject("Btn_del.Image")));
            this.Btn_del.Location = new System.Drawing.Point(287, 11);
            this.Btn_del.Name = "Btn_del";
            this.Btn_del.Size = new System.Drawing.Size(70, 38);
            this.Btn_del.TabIndex = 28;
            this.Btn_del.TabStop = false;
            this.Btn_del.Click += new System.EventHandler(this.Btn_del_Click);
            this.Btn_del.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_del_MouseDown);
            this.Btn_del.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_del_MouseUp);
            // 
            // frmPlatform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(714, 437);
            this.Controls.Add(this.Panel_Situation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Btn_allselect);
            this.Controls.Add(this.Btn_logout);
            this.Controls.Add(this.Btn_refresh);
            this.Controls.Add(this.Btn_del);
            this.Controls.Add(this.Btn_gallset);
            this.Controls.Add(this.CB_GallList);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.LinkLabel1);
            this.Controls.Add(this.Lb_cnt);
            this.Controls.Add(this.ListView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPlatform";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DCHunter 1.0 By http://author-blog.example 하늘이♪";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPlatform_FormClosing);
            this.CMS_ListView.ResumeLayout(false);
            this.Panel_Situation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Image_Situation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_allselect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_logout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_del)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

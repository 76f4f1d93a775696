/*
 * Lists loaded posts or comments in a checkable ListView and drives loading and deletion from that
 * list. The constructor sets the counter label and progress panel from ClsData and calls
 * cr.LoadInfo(). ListAdd and ListAddContent take batches of rows from any thread, marshal onto the
 * UI thread with Invoke, fill the columns and copy each row's keys into ClsData.RDI or ClsData.CDI
 * at the row's own index. After Btn_del_Click calls cd.LoadInfo(), isChecked and showResult read a
 * row's check state and write its status column from off the UI thread. ClsData.reply picks the
 * comment or post wording and pictures, and refresh, logout, save and close first stop whichever
 * of cr or cd still reports IsThreading().
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace 디씨헌터
{
    #region - Form -
    public partial class frmPlatform : Form
    {
        #region - Designer Generated Code -
        /// <summary>
        /// Delegate types that let each public method re-invoke itself on the UI thread through
        /// Control.Invoke, with the same signature as the method it wraps.
        /// </summary>
        private delegate void Add(ref ClsData.ReadInfo[] RI, Int32 cnt);
        private delegate void AddContent(ref ClsData.ContentReadInfo[] RI, Int32 cnt);
        private delegate void EndLoadDg();
        private delegate void ShowResult(string result, Int32 cnt);
        /// <summary>
        /// Returns bool so isChecked can hand back Invoke's boxed object result, converted with
        /// Convert.ToBoolean.
        /// </summary>
        private delegate bool ischecked(Int32 i);

        /// <summary>
        /// Designer-managed controls. The list's columns are added in the order ColumnHeader2, 5,
        /// 3, 4, 1, so SubItems index 0 is No, 1 nickname, 2 gallery, 3 content and 4 the status
        /// text ("대기", "성공", "실패" and so on) that the methods below test.
        /// </summary>
        internal System.Windows.Forms.LinkLabel LinkLabel1;
        internal System.Windows.Forms.Label Lb_cnt;
        internal System.Windows.Forms.ListView ListView;
        internal System.Windows.Forms.ColumnHeader ColumnHeader2;
        internal System.Windows.Forms.ColumnHeader ColumnHeader5;
        internal System.Windows.Forms.ColumnHeader ColumnHeader3;
        internal System.Windows.Forms.ColumnHeader ColumnHeader4;
        internal System.Windows.Forms.ColumnHeader ColumnHeader1;
        internal System.Windows.Forms.PictureBox Btn_allselect;
        internal System.Windows.Forms.PictureBox Btn_logout;
        internal System.Windows.Forms.PictureBox Btn_refresh;
        internal System.Windows.Forms.PictureBox Btn_del;
        internal System.Windows.Forms.Button Btn_gallset;
        internal System.Windows.Forms.ComboBox CB_GallList;
        internal System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ImageList IL_select;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList IL_Situation;
        private System.Windows.Forms.Panel Panel_Situation;
        internal System.Windows.Forms.ProgressBar ProgressCnt;
        internal System.Windows.Forms.PictureBox Image_Situation;
        private System.Windows.Forms.ContextMenuStrip CMS_ListView;
        private System.Windows.Forms.ToolStripMenuItem CMS_ListView_SaveURL;
        private System.Windows.Forms.ToolStripMenuItem CMS_Listview_SaveInfo;

        /// <summary>
        /// With useReader false the form is only built: no counter text, no progress panel and no
        /// cr.LoadInfo() call.
        /// </summary>
        public frmPlatform(bool useReader = true)
        {
            //이 호출은 Windows Form 디자이너에 필요합니다.
            InitializeComponent();

            // Set after InitializeComponent so the window cannot be resized around the fixed
            // control layout.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            cr = new ClsReader(this);
            cd = new ClsDeleter(this);
            if (useReader == true)
            {
                // ClsData.reply selects comment wording; otherwise the form speaks of posts. The
                // same flag picks the pictures below and in Btn_del_Click.
                if (ClsData.reply == true)
                {
                    Lb_cnt.Text ="댓글 : ";
                }
                else
                {
                    Lb_cnt.Text ="글 : ";
                }
                Lb_cnt.Text += Convert.ToString(ClsData.cnt);
                // The bar's maximum is the expected number of rows, ClsData.cnt; ListAdd and
                // ListAddContent add each batch's size to Value.
                ProgressCnt.Maximum = ClsData.cnt;
                ProgressCnt.Value = 0;
                Panel_Situation.Visible = true;
                if(ClsData.reply == true)
                {
                    Image_Situation.Image = new Bitmap(DCHunter.Properties.Resources.댓글_불러오기);
                }
                else
                {
                    Image_Situation.Image = new Bitmap(DCHunter.Properties.Resources.글_불러오기);
                }            
                Btn_allselect.Tag = "전체선택";
                // Right-aligns the auto-sized label so its right edge sits at x = 695, the list's
                // right edge; a label 40 px wide goes to x = 655. It runs after the text is set so
                // Width reflects the final count.
                Lb_cnt.Location = new Point(695 - Lb_cnt.Width, Lb_cnt.Location.Y);
                // Rows go through Invoke only once the form and the list have handles; they are made
                // here, on the UI thread, so that a quick answer cannot reach the list from the
                // loader threads.
                IntPtr formHandle = Handle, listHandle = ListView.Handle;
                cr.LoadInfo();

            }
        }

        private ClsReader cr;
        private ClsDeleter cd;
        
        #endregion
        #region - Private Method -

        /// <summary>
        /// Application.Exit ends the whole program, not just this window, so closing here also
        /// closes any other open form.
        /// </summary>
        private void frmPlatform_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cr.IsThreading())
                cr.StopThreads();
            Application.Exit();
        }
    

        #endregion
        #region - Public -


        /// <summary>
        /// Appends cnt rows from the first cnt entries of RI; callers may pass a larger array. Row
        /// k of the list and ClsData.RDI[k] describe the same item.
        /// </summary>
        public void ListAdd(ref ClsData.ReadInfo[] RI,Int32 cnt)
        {
            // Off the UI thread the call is re-posted through Invoke and this invocation returns;
            // Invoke blocks the caller until the UI thread has added the rows.
            if (ListView.InvokeRequired)
            {
                Add d = new Add(ListAdd);
                this.Invoke(d,  RI,cnt);
                return;
            }
            ListViewItem lvi;
            for (int i = 0; i < cnt; i++)
            {
                // The No column is 1-based: with 3 rows already present the new row is labelled
                // "4" and, after the add, Items.Count - 1 = 3 is the RDI slot written below.
                // ClsData.RDI must therefore hold at least as many entries as the list will have
                // rows.
                lvi = ListView.Items.Add(Convert.ToString(ListView.Items.Count + 1));
                lvi.SubItems.Add(RI[i].Nickname);
                lvi.SubItems.Add(RI[i].gallid);
                lvi.SubItems.Add(RI[i].Content);
                // Every new row starts as "대기", the state isNone accepts for deletion.
                lvi.SubItems.Add("대기");
                ClsData.RDI[ListView.Items.Count - 1].No = RI[i].No;
                ClsData.RDI[ListView.Items.Count - 1].CNo = RI[i].CNo;
                ClsData.RDI[ListView.Items.Count - 1].Cid = RI[i].Cid;
                ClsData.RDI[ListView.Items.Count - 1].LogNo = RI[i].LogNo;
            }
            ProgressCnt.Value += cnt;
            // Scrolls to the newest row so the list follows the loading.
            ListView.Items[ListView.Items.Count - 1].EnsureVisible();
        }


        /// <summary>
        /// Post counterpart of ListAdd: the nickname column stays empty, the title fills the
        /// content column, and keys go to ClsData.CDI with PostNo stored as No, again at the row's
        /// own index.
        /// </summary>
        public void ListAddContent(ref ClsData.ContentReadInfo[] RI,Int32 cnt)
        {
            if (ListView.InvokeRequired)
            {
                AddContent d = new AddContent(ListAddContent);
                this.Invoke(d,  RI,cnt);
                return;
            }
            ListViewItem lvi;
            for (int i = 0; i < cnt; i++)
            {
                lvi = ListView.Items.Add(Convert.ToString(ListView.Items.Count + 1));
                lvi.SubItems.Add("");
                lvi.SubItems.Add(RI[i].gallid);
                lvi.SubItems.Add(RI[i].Title);
                lvi.SubItems.Add("대기");
                ClsData.CDI[ListView.Items.Count - 1].No = RI[i].PostNo;
                ClsData.CDI[ListView.Items.Count - 1].Cid = RI[i].Cid;
                ClsData.CDI[ListView.Items.Count - 1].LogNo = RI[i].LogNo;

            }
            ProgressCnt.Value += cnt;
            ListView.Items[ListView.Items.Count - 1].EnsureVisible();
        }

        /// <summary>
        /// Hides the progress panel; callable from any thread. Btn_del_Click also calls it directly
        /// after stopping a running load or deletion.
        /// </summary>
        public void EndLoading()
        {
            if (Panel_Situation.InvokeRequired)
            {
                EndLoadDg d = new EndLoadDg(EndLoading);
                this.Invoke(d);
                return;
            }
            Panel_Situation.Visible = false;
        }

        /// <summary>
        /// Callable off the UI thread; the answer comes back through Invoke. True only for a
        /// checked row whose status is not "성공", so rows already deleted are skipped, and such a
        /// row is scrolled into view as a side effect.
        /// </summary>
        public bool isChecked(Int32 i)
        {
            if (ListView.InvokeRequired)
            {
                ischecked d = new ischecked(isChecked);
                return Convert.ToBoolean(this.Invoke(d, i));
            }
            if (ListView.Items[i].Checked && ListView.Items[i].SubItems[4].Text != "성공")
            {
                ListView.Items[i].EnsureVisible();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes result into row cnt's status column; cnt is a zero-based row index, not a count.
        /// </summary>
        public void showResult(string result, int cnt)
        {
            if(ListView.InvokeRequired)
            {
                ShowResult d = new ShowResult(showResult);
                this.Invoke(d, result, cnt);
                return;
            }
            // "증명중..." is an interim status and does not advance the bar; any other result moves
            // it by one.
            if(result != "증명중...")
                ProgressCnt.Value +=1;
            ListView.Items[cnt].SubItems[4].Text = result;
        }
        #endregion

        /// <summary>
        /// Yes checks and No unchecks every row whose gallery column equals the selected combo
        /// item; Cancel changes nothing. The prompt shows CB_GallList.Text, but matching uses
        /// SelectedItem.
        /// </summary>
        private void Btn_gallset_Click(Object sender, EventArgs e)
        {
            DialogResult rs = MessageBox.Show(CB_GallList.Text + "갤러리를 선택 하시겠습니까?\n(예=선택, 아니오=제외)","선택",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
            string gallidName = Convert.ToString(CB_GallList.SelectedItem);
            int cnt = ListView.Items.Count;
            if (rs == DialogResult.Yes)
            {
                for (int i = 0; i < cnt; i++)
                    if (ListView.Items[i].SubItems[2].Text ==gallidName)
                        ListView.Items[i].Checked = true;
            }
            else if(rs == DialogResult.No)
            {
                for (int i = 0; i < cnt; i++)
                    if (ListView.Items[i].SubItems[2].Text == gallidName)
                        ListView.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Leaves for a fresh frmSelect after stopping any running work. The new form is created up
        /// front but shown only on the paths that dispose this one.
        /// </summary>
        private void Btn_refresh_Click(Object sender, EventArgs e)
        {
            frmSelect load = new frmSelect();
            if (cr.IsThreading())
            {
                // Disabled so a second click cannot arrive while the threads are being stopped.
                Btn_refresh.Enabled = false;
                cr.StopThreads();
                load.Show();
                this.Dispose();
                return;
            }
            if (cd.IsThreading())
            {
                // StopThreads("End") returns false when some deletions failed; the user then
                // confirms before leaving.
                if (cd.StopThreads("End") == true)
                {
                    load.Show();
                    this.Dispose();
                }
                else
                {
                    if (MessageBox.Show("정말 새로고침 하시겠습니까? 삭제에 실패한 정보가 발견되었습니다.",
                    "예=새로고침/아니오=취소", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        load.Show();
                        this.Dispose();
                    }
                }
                
                return;
            }
            load.Show();
            this.Dispose();
        }

        /// <summary>
        /// Same exit pattern as refresh, leading to FrmLogin. When the user cancels after a
        /// failed-deletion warning, the button is enabled again and the form stays.
        /// </summary>
        private void Btn_logout_Click(Object sender, EventArgs e)
        {
            FrmLogin fl = new FrmLogin();
            if (cr.IsThreading())
            {
                Btn_logout.Enabled = false;
                cr.StopThreads();
                MessageBox.Show("로그아웃 성공!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                fl.Show();
                this.Dispose();
                return;
            }
            if (cd.IsThreading())
            {
                Btn_logout.Enabled = false;
                if (cd.StopThreads("End"))
                {
                    MessageBox.Show("로그아웃 성공!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    fl.Show();
                    this.Dispose();
                }
                else
                {
                    if (MessageBox.Show("정말 로그아웃 하시겠습니까? 삭제에 실패한 정보가 발견되었습니다.","예=로그아웃/아니요=취소", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        MessageBox.Show("로그아웃 성공!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        fl.Show();
                        this.Dispose();
                    }
                    else
                    {
                        Btn_logout.Enabled = true;
                    }
                }
                
                return;
            }
            fl.Show();
            this.Dispose();
        }

        /// <summary>
        /// Refuses to start without a pending checked row, offers to stop a running load or
        /// deletion instead of starting another, and otherwise calls cd.LoadInfo() and turns the
        /// progress panel to the deletion picture.
        /// </summary>
        private void Btn_del_Click(Object sender, EventArgs e)
        {
            if (isNone() == false)
            {
                MessageBox.Show("삭제할 데이터가 없습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (cr.IsThreading())
            {
                if (MessageBox.Show("불러오기가 진행중입니다. 불러오기를 중단하시겠습니까?","안내", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    cr.StopThreads();
                    this.EndLoading();
                }
                return;
            }
            if (cd.IsThreading())
            {
                if (MessageBox.Show("이미 삭제가 진행중입니다. 삭제를 중단하시겠습니까?", "안내", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    cd.StopThreads();
                    this.EndLoading();
                }
                return;
            }
            cd.LoadInfo();
            ProgressCnt.Value = 0;
            // The maximum counts every row, checked or not, while showResult advances the bar once
            // per reported result.
            ProgressCnt.Maximum = ListView.Items.Count;
            Panel_Situation.Visible = true;
            // The previous status picture is disposed before a new Bitmap replaces it.
            Image_Situation.Image?.Dispose();
            if (ClsData.reply == true)
            {
                Image_Situation.Image = new Bitmap(DCHunter.Properties.Resources.댓글_삭제);
            }
            else
            {
                Image_Situation.Image = new Bitmap(DCHunter.Properties.Resources.글_삭제);
            }
        }


        /// <summary>
        /// True when at least one checked row is still "대기" or "실패", that is, has something left to
        /// delete; false on an empty list or when every checked row has another status.
        /// </summary>
        private bool isNone()
        {
            if (ListView.Items.Count == 0)
                return false;
            for (int i = 0; i < ListView.Items.Count; i++)
            {
                if (ListView.Items[i].Checked)
                {
                    if (ListView.Items[i].SubItems[4].Text == "대기" || ListView.Items[i].SubItems[4].Text == "실패")
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Tag holds the button's state: "전체선택" checks all rows and switches to the "SA" image and
        /// "전체해제"; any other tag unchecks all rows and switches back to "AS" and "전체선택".
        /// </summary>
        private void Btn_allselect_Click(Object sender, EventArgs e)
        {
            string tag = Convert.ToString(Btn_allselect.Tag);
            if (tag == "전체선택")
            {
                Btn_allselect.Image = IL_select.Images["SA"];
                Btn_allselect.Tag = "전체해제";
                for (int i = 0; i < ListView.Items.Count; i++)
                    ListView.Items[i].Checked = true;
            }
            else
            {
                Btn_allselect.Image = IL_select.Images["AS"];
                Btn_allselect.Tag = "전체선택";
                for (int i = 0; i < ListView.Items.Count; i++)
                    ListView.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Only shows a warning while cd reports IsThreading(); the check change itself is left as
        /// it is.
        /// </summary>
        private void ListView_ItemChecked(Object sender, ItemCheckedEventArgs e)
        {
            if (cd.IsThreading())
            {
                MessageBox.Show("삭제가 진행중일때는 체크 버튼을 누를 수 없습니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// MouseDown moves each picture button 2 px right and down and MouseUp moves it back,
        /// giving a pressed look. The two handlers must stay paired or the button drifts.
        /// </summary>
        private void Btn_allselect_MouseUp(Object sender, MouseEventArgs e)
        {
            Btn_allselect.Location = new Point(Btn_allselect.Location.X - 2, Btn_allselect.Location.Y - 2);
        }

        private void Btn_allselect_MouseDown(Object sender, MouseEventArgs e)
        {
            Btn_allselect.Location = new Point(Btn_allselect.Location.X + 2, Btn_allselect.Location.Y + 2);
        }

        private void Btn_del_MouseDown(Object sender, MouseEventArgs e)
        {
            Btn_del.Location = new Point(Btn_del.Location.X + 2, Btn_del.Location.Y + 2);
        }

        private void Btn_del_MouseUp(Object sender, MouseEventArgs e)
        {
            Btn_del.Location = new Point(Btn_del.Location.X - 2, Btn_del.Location.Y - 2);
        }

        private void Btn_refresh_MouseDown(Object sender, MouseEventArgs e)
        {
            Btn_refresh.Location = new Point(Btn_refresh.Location.X + 2, Btn_refresh.Location.Y + 2);
        }

        private void Btn_refresh_MouseUp(Object sender, MouseEventArgs e)
        {
            Btn_refresh.Location = new Point(Btn_refresh.Location.X - 2, Btn_refresh.Location.Y - 2);
        }

        private void Btn_logout_MouseDown(Object sender, MouseEventArgs e)
        {
            Btn_logout.Location = new Point(Btn_logout.Location.X + 2, Btn_logout.Location.Y + 2);
        }

        private void Btn_logout_MouseUp(Object sender, MouseEventArgs e)
        {
            Btn_logout.Location = new Point(Btn_logout.Location.X - 2, Btn_logout.Location.Y - 2);
        }

        /// <summary>
        /// Stops a running load or deletion if the user agrees, otherwise returns; only then opens
        /// frmSave as a modal dialog owned by this form, so it sees a list that no longer changes.
        /// </summary>
        private void CMS_Listview_SaveInfo_Click(object sender, EventArgs e)
        {
            string contentWord=null;
            if (ClsData.reply == true)
                contentWord = "댓글";
            else
                contentWord = "글";
            if (cr.IsThreading())
            {
                DialogResult rs = MessageBox.Show(contentWord + "을 불러오는 중입니다.\n중단 하겠습니까?", "안내", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.Yes == rs)
                    cr.StopThreads();
                else
                    return;
            }
            else if (cd.IsThreading())
            {
                DialogResult rs = MessageBox.Show(contentWord + "을 삭제하고 있습니다.\n중단 하겠습니까?", "안내", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.Yes == rs)
                    cd.StopThreads();
                else
                    return;
            }
            frmSave saveFrm = new frmSave(this);
            saveFrm.ShowDialog(this);
        }

        /// <summary>
        /// Same stop-or-return guard as the info save, then opens frmSaveURL modally with this form
        /// as owner.
        /// </summary>
        private void CMS_ListView_SaveURL_Click(object sender, EventArgs e)
        {
            string contentWord = null;
            if (ClsData.reply == true)
                contentWord = "댓글";
            else
                contentWord = "글";
            if (cr.IsThreading())
            {
                DialogResult rs = MessageBox.Show(contentWord + "을 불러오는 중입니다.\n중단 하겠습니까?", "안내", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.Yes == rs)
                    cr.StopThreads();
                else
                    return;
            }
            else if (cd.IsThreading())
            {
                DialogResult rs = MessageBox.Show(contentWord + "을 삭제하고 있습니다.\n중단 하겠습니까?", "안내", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.Yes == rs)
                    cd.StopThreads();
                else
                    return;
            }
            frmSaveURL saveFrm = new frmSaveURL(this);
            saveFrm.ShowDialog(this);
        }
    }
    #endregion
}

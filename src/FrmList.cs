/*
 * Lists the galleries where the logged-in account still has comments or posts, lets the user check
 * some, and hands the checked ones to a frmPlatform window for deletion. On Load, loadReply fills
 * the list from the gallog data call, and Shown then sends the user back if nothing was found.
 * Starting needs the gallery-ID table in ClsData.GallID, filled by BtnDB_Click or by an earlier
 * run that set ClsData.Update. BtnStart_Click checks the session, then fills ClsData.DI and sizes
 * RDI or CDI. The context-menu load instead rebuilds RDI or CDI from an encrypted .dc file.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Web;

namespace 디씨헌터
{
    public partial class FrmList : Form
    {
        /// <summary>
        /// Selector form that opened this list; its rdPOST choice decides whether counts are posts
        /// or comments, and it is shown again when the user returns.
        /// </summary>
        private frmSelect parent;
        /// <summary>
        /// Set only when the session check in BtnStart_Click fails, so BtnReturn_Click opens a new
        /// FrmLogin instead of showing parent again.
        /// </summary>
        private bool LoginError;

        /// <summary>
        /// The second column header is chosen here, before Load fills the rows, so the header
        /// matches the count that loadReply picks.
        /// </summary>
        public FrmList(frmSelect frm)
        {
            InitializeComponent();
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            parent = frm;
            if (parent.rdPOST.Checked)
                ListView.Columns[1].Text = "게시물 수";
            else
                ListView.Columns[1].Text = "댓글 수";
            ListView.Items.Clear();
        }

        /// <summary>
        /// Closing this window from its title bar ends the application rather than returning to
        /// parent.
        /// </summary>
        private void FrmList_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// With an empty list, tells the user nothing remains (wording picked by ClsData.reply) and
        /// simulates a return click, which goes to parent or to login depending on LoginError.
        /// </summary>
        private void resultChk()
        {
            if (ListView.Items.Count == 0)
            {
                if (ClsData.reply) MessageBox.Show("갤로그에 남아있는 댓글이 없습니다.\n선택창으로 되돌아갑니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("갤로그에 남아있는 글이 없습니다.\n선택창으로 되돌아갑니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BtnReturn.PerformClick();
            }
        }

        /// <summary>
        /// Adds one row per gallery with a nonzero count: bracketed name, count, gallery code. The
        /// count is rnum in comment mode and num in post mode, following parent.rdPOST. Example: a
        /// match with num 3 and rnum 0 gives a row showing 3 only in post mode.
        /// </summary>
        private void loadReply()
        {
            OpenURL OpenURL = new OpenURL();
            try
            {
                string data = OpenURL.OU("http://gallog.dcinside.com/ajdb.php", "POST", "mode=CALL_CDATA&gid=" + ClsData.id, "http://gallog.dcinside.com/" + ClsData.id, ClsData.AccessTime);

                // Each match captures the gallery code after GALLERY_, the post count, the comment
                // count and the URL-encoded name; the [^\s]* groups cannot span whitespace.
                Regex regex = new Regex(@"type : 'G', code : 'GALLERY_(?<GNO>[^\s]*)', num : (?<PNO>[^\s]*), rnum : (?<RNO>[^\s]*), name : '(?<NAME>[^\s]*)',");
                MatchCollection matches = regex.Matches(data);
                foreach (Match match in matches)
                {
                    if (!parent.rdPOST.Checked)
                    {
                        if (Convert.ToInt32(match.Groups["RNO"].Value) > 0)
                        {
                            // The third column holds the gallery code that loginErrorchk and
                            // BtnStart_Click read back.
                            ListViewItem lv = ListView.Items.Add("[" + HttpUtility.UrlDecode(match.Groups["NAME"].Value) + "]");
                            lv.SubItems.Add(match.Groups["RNO"].Value);
                            lv.SubItems.Add(match.Groups["GNO"].Value);
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(match.Groups["PNO"].Value) > 0)
                        {
                            ListViewItem lv = ListView.Items.Add("[" + HttpUtility.UrlDecode(match.Groups["NAME"].Value) + "]");
                            lv.SubItems.Add(match.Groups["PNO"].Value);
                            lv.SubItems.Add(match.Groups["GNO"].Value);
                        }
                    }

                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Each Yes calls loadReply again from inside this handler, so repeated failures
                // nest one call per retry.
                if (MessageBox.Show("갤러리 목록 불러오기 실패...\n재시도 하시겠습니까?", "에러!(Timeout 5000ms)", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    loadReply();
            }
            catch (InvalidOperationException)
            {
                if (MessageBox.Show("갤러리 목록 불러오기 실패...\n재시도 하시겠습니까?", "에러!(Timeout 5000ms)", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    loadReply();
            }
            catch (Exception)
            {
                if (MessageBox.Show("갤러리 목록 불러오기 실패...\n재시도 하시겠습니까?", "알 수 없는 에러!!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    loadReply();
            }
        }

        /// <summary>
        /// Returns false when the session looks valid. It fetches page 1 of the first listed
        /// gallery's entries, and a page containing an rView=1 or rView=2 marker counts as an
        /// error. With an empty list, Items[0] throws ArgumentOutOfRangeException and lands in the
        /// retry prompt. Declining a retry returns true, which BtnStart_Click treats as a login
        /// error.
        /// </summary>
        private bool loginErrorchk()
        {
            OpenURL OpenURL = new OpenURL();
            try
            {
                string data = OpenURL.OU("http://gallog.dcinside.com/inc/_mainGallog.php?rpage=1&cid=" + ListView.Items[0].SubItems[2].Text, "GET", null, "http://gallog.dcinside.com/inc/_mainGallog.php?gid=" + ClsData.id, ClsData.AccessTime);
                if (data.IndexOf("&rView=1") != -1 || data.IndexOf("&rView=2") != -1)
                    return true;
                else
                    return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                if (MessageBox.Show("로그인 체킹 시스템 가동 실패...\n재시도 하시겠습니까?", "에러!(Timeout 5000ms)", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    return loginErrorchk();
                else
                    return true;
            }
            catch (InvalidOperationException)
            {
                if (MessageBox.Show("로그인 체킹 시스템 가동 실패...\n재시도 하시겠습니까?", "에러!(Timeout 5000ms)", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // resultChk runs before the retry, so an empty list starts the return path.
                    resultChk();
                    return loginErrorchk();
                }
                else
                    return true;
            }
            catch (Exception)
            {
                if (MessageBox.Show("로그인 체킹 시스템 가동 실패...\n재시도 하시겠습니까?", "알 수 없는 에러!!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    resultChk();
                    return loginErrorchk();
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// If the gallery table was filled earlier (ClsData.Update), the update button is disabled
        /// and Start and file loading are enabled at once.
        /// </summary>
        private void FrmList_Load(object sender, EventArgs e)
        {
            loadReply();
            if (ClsData.Update)
            {
                BtnStart.Enabled = true;
                BtnDB.Enabled = false;
                CMS_ListView_LoadInfo.Enabled = true;
            }
        }

        /// <summary>
        /// The button's own label holds the state: "전체선택" (select all) checks every row and
        /// relabels to "전체해제" (deselect all), and the reverse.
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            if (BtnSelect.Text.Equals("전체선택"))
            {
                for (int i = 0; i < ListView.Items.Count; i++)
                    ListView.Items[i].Checked = true;
                BtnSelect.Text = "전체해제";
            }
            else
            {
                for (int i = 0; i < ListView.Items.Count; i++)
                    ListView.Items[i].Checked = false;
                BtnSelect.Text = "전체선택";
            }
        }

        /// <summary>
        /// Proceeds only when loginErrorchk returns false.
        /// </summary>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            if (loginErrorchk() == false)
            {
                int i;
                int gallCnt = 0;
                int entryCnt = 0;
                int index = 0;
                // The first pass counts checked rows so DI can be sized exactly; DeleteCnt records
                // that length.
                for (i = 0; i < ListView.Items.Count; i++)
                {
                    if (ListView.Items[i].Checked) gallCnt++;
                }
                ClsData.DI = new ClsData.DeleteInfo[gallCnt];
                ClsData.DeleteCnt = gallCnt;
                for (i = 0; i < ListView.Items.Count; i++)
                {
                    if (ListView.Items[i].Checked)
                    {
                        // Pages of ten entries, rounded up, at least one. Example: 25 gives 25/10
                        // = 2, and remainder 5 makes it 3; 20 gives 2; 7 and 0 both give 1.
                        ClsData.DI[index].page = Convert.ToInt32(ListView.Items[i].SubItems[1].Text) / 10;
                        if (ClsData.DI[index].page == 0) ClsData.DI[index].page += 1;
                        else if (Convert.ToInt32(ListView.Items[i].SubItems[1].Text) % 10 != 0) ClsData.DI[index].page += 1;
                        // The gallery code is the key used later to look up the gallery ID in
                        // ClsData.GallID.
                        ClsData.DI[index].gallcode = Convert.ToInt32(ListView.Items[i].SubItems[2].Text);
                        // The summed counts of checked rows size RDI or CDI below.
                        entryCnt += (Convert.ToInt32(ListView.Items[i].SubItems[1].Text));
                        index++;
                    }
                }
                // Also reached when no row is checked, since entryCnt then stays 0.
                if (entryCnt == 0)
                {
                    if (ClsData.reply) MessageBox.Show("삭제할 댓글이 없습니다.\n삭제를 진행할 수 없습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else MessageBox.Show("삭제할 글이 없습니다.\n삭제를 진행할 수 없습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (ClsData.reply)
                    {
                        ClsData.RDI = new ClsData.ReplyDeleteInfo[entryCnt];
                        MessageBox.Show(entryCnt + "개의 댓글을 불러옵니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ClsData.CDI = new ClsData.ContentDeleteInfo[entryCnt];
                        MessageBox.Show(entryCnt + "개의 글을 불러옵니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    ClsData.cnt = entryCnt;
                    // The combo box lists the ID of each checked gallery in DI order, with the
                    // first preselected. DI[0] exists because entryCnt > 0 needs at least one
                    // checked row. GallID throws KeyNotFoundException for a code that BtnDB_Click
                    // did not load.
                    frmPlatform F = new frmPlatform(true);
                    for (i = 0; i < ClsData.DeleteCnt; i++)
                    {
                        F.CB_GallList.Items.Add(ClsData.GallID[ClsData.DI[i].gallcode]);
                    }
                    F.CB_GallList.Text = ClsData.GallID[ClsData.DI[0].gallcode];
                    F.Show();
                    Dispose();
                }
            }
            else
            {
                MessageBox.Show("로그인 인식 에러 발생!\n다시 로그인 해주시기 바랍니다.\n이 에러는 오후 5-11시 경에 자주 발생하며 5번 이상 로그인 시도를 하셔야 되는 경우도 있습니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // With LoginError set, the simulated return click opens a fresh FrmLogin.
                LoginError = true;
                BtnReturn.PerformClick();
            }
        }

        /// <summary>
        /// Fetches the account's gallery list and maps each gallery code to its ID in
        /// ClsData.GallID. It then sets Update, so later FrmList instances start with Start
        /// enabled.
        /// </summary>
        private void BtnDB_Click(object sender, EventArgs e)
        {
            OpenURL OpenURL = new OpenURL();
            try
            {
                string data = OpenURL.OU("http://gallog.dcinside.com/ajdb.php", "POST", "mode=CALL_GDATA&gid=" + ClsData.id, "http://gallog.dcinside.com/" + ClsData.id, ClsData.AccessTime);

                Regex regex = new Regex(@"'GALLERY_(?<GNO>[^\s]*)', id : '(?<GID>[^\s]*)'");
                MatchCollection matches = regex.Matches(data);
                foreach (Match match in matches)
                {
                    // Dictionary.Add throws ArgumentException for a code already present, which
                    // ends in the generic failure message and leaves the buttons unchanged.
                    ClsData.GallID.Add(Convert.ToInt32(match.Groups["GNO"].Value), match.Groups["GID"].Value);
                }
                BtnDB.Enabled = false;
                BtnStart.Enabled = true;
                ClsData.Update = true;
                CMS_ListView_LoadInfo.Enabled = true;
                MessageBox.Show("갤러리 DB 업데이트 성공!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("갤러리 DB 업데이트 실패!(Timeout 5000ms)", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show("갤러리 DB 업데이트 실패!(Timeout 5000ms)", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MessageBox.Show("갤러리 DB 업데이트 실패", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after Load has filled the list, so an empty result sends the user back right away.
        /// </summary>
        private void FrmList_Shown(object sender, EventArgs e)
        {
            resultChk();
        }

        /// <summary>
        /// Goes back to the selector after a normal return, or to a new login window after a failed
        /// session check; this form is disposed either way.
        /// </summary>
        private void BtnReturn_Click(object sender, EventArgs e)
        {
            if (!LoginError)
            {
                parent.Show();
                Dispose();
            }
            else
            {
                FrmLogin F = new FrmLogin();
                F.Show();
                Dispose();
            }

        }

        /// <summary>
        /// File layout: line one is the encrypted stream type, line two the encrypted entry count,
        /// then one line per entry of space-separated encrypted fields. Every field is decrypted
        /// with a key built from the first eight characters of ClsData.id.
        /// </summary>
        private void CMS_ListView_LoadInfo_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = "DCHutner (*.dc)|*.dc";
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(OFD.FileName);
                ClsSecurity CS = new ClsSecurity(ClsData.id);
                frmPlatform FP = new frmPlatform(false);
                try
                {
                    this.Enabled = false;
                    // NUL characters are stripped before comparing with the type names.
                    string type = CS.Decrypt(sr.ReadLine()).Replace("\0", "");
                    int cnt = Convert.ToInt32(CS.Decrypt(sr.ReadLine()));
                    int i = 0;
                    // The file type must match the current mode: ReplyStream only in comment mode,
                    // ContentStream only in post mode; any other pairing throws into the
                    // corrupt-file message.
                    if (ClsData.reply && type == "ReplyStream")
                    {
                        // RDI is sized from the stored count, so an entry line beyond cnt throws
                        // IndexOutOfRangeException into the catch.
                        ClsData.RDI = new ClsData.ReplyDeleteInfo[cnt];
                        Regex rgx = new Regex(@"(?<No>[^\s]*) (?<CNo>[^\s]*) (?<Cid>[^\s]*) (?<LogNo>[^\s]*) (?<CONTENT>[^\s]*) (?<NICKNAME>[^\s]*)");
                        while (!sr.EndOfStream)
                        {
                            Match m = rgx.Match(sr.ReadLine());
                            // Each row gets a 1-based number, nickname, the gallery ID looked up
                            // by the decrypted Cid, the content and the waiting status "대기".
                            ListViewItem LVI = FP.ListView.Items.Add(Convert.ToString(i + 1));
                            ClsData.RDI[i].No = CS.Decrypt(m.Groups["No"].Value).Replace("\0", "");
                            ClsData.RDI[i].Cid = CS.Decrypt(m.Groups["Cid"].Value).Replace("\0", "");
                            ClsData.RDI[i].CNo = CS.Decrypt(m.Groups["CNo"].Value).Replace("\0", "");
                            ClsData.RDI[i].LogNo = CS.Decrypt(m.Groups["LogNo"].Value).Replace("\0", "");
                            LVI.SubItems.Add(CS.Decrypt(m.Groups["NICKNAME"].Value));
                            LVI.SubItems.Add(ClsData.GallID[Convert.ToInt32(ClsData.RDI[i].Cid)]);
                            LVI.SubItems.Add(CS.Decrypt(m.Groups["CONTENT"].Value));
                            LVI.SubItems.Add("대기");
                            i++;
                        }
                    }
                    else if (!ClsData.reply && type == "ContentStream")
                    {
                        ClsData.CDI = new ClsData.ContentDeleteInfo[cnt];
                        Regex rgx = new Regex(@"(?<No>[^\s]*) (?<Cid>[^\s]*) (?<LogNo>[^\s]*) (?<CONTENT>[^\s]*)");
                        while (!sr.EndOfStream)
                        {
                            Match m = rgx.Match(sr.ReadLine());
                            ListViewItem LVI = FP.ListView.Items.Add(Convert.ToString(i + 1));
                            ClsData.CDI[i].No = CS.Decrypt(m.Groups["No"].Value).Replace("\0", "");
                            ClsData.CDI[i].Cid = CS.Decrypt(m.Groups["Cid"].Value).Replace("\0", "");
                            ClsData.CDI[i].LogNo = CS.Decrypt(m.Groups["LogNo"].Value).Replace("\0", "");
                            // Posts have no nickname, so an empty cell keeps the columns in the
                            // same positions as the reply layout.
                            LVI.SubItems.Add("");
                            LVI.SubItems.Add(ClsData.GallID[Convert.ToInt32(ClsData.CDI[i].Cid)]);
                            LVI.SubItems.Add(CS.Decrypt(m.Groups["CONTENT"].Value));
                            LVI.SubItems.Add("대기");
                            i++;
                        }
                    }
                    else
                    {
                        // Unmatched type or mode goes to the shared failure handling.
                        throw new Exception();
                    }
                    sr.Close();
                    FP.Show();
                    Dispose();
                }
                catch (Exception)
                {
                    // On any failure the reader is closed, the unshown platform form is discarded
                    // and this form is enabled again.
                    MessageBox.Show("DB파일 손상. 읽어오기 실패", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sr.Close();
                    FP.Dispose();
                    this.Enabled = true;
                }

            }
        }
    }
}

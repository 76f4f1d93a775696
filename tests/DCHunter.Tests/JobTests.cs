/*
 * Drives each job through the forms in the order the program links them: log in, choose posts or
 * comments, update the gallery table, start a load, check rows, delete, refresh, log out, and save
 * or load files. The constructor runs Ui.Reset, and most tests reach their starting form through
 * Flow helpers that chain login, choice and load. Rows are read as string arrays: column 0 is the
 * row number, column 2 the gallery id and column 4 the status, where 대기 is waiting, 성공 success and
 * 실패 failure. Later asserts depend on the counts the earlier steps produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using 디씨헌터;

namespace DCHunter.Tests
{
    /// <summary>One test a job, through the forms as the program joins them, against the stand-in's seeded data.</summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test case, so Ui.Reset runs before each test and
        /// no test depends on another's leftovers.
        /// </summary>
        public JobTests()
        {
            Ui.Reset();
        }

        [Fact]
        public void LogIn()
        {
            FrmLogin login;
            // A wrong password must return the failure text, empty both boxes and leave ClsData.id
            // null.
            Assert.Contains("로그인 실패", Flow.Login(Flow.Id, "wrong", out login));
            Assert.Equal("", Ui.On(() => login.txtID.Text + login.txtPW.Text));
            Assert.Null(ClsData.id);

            // On success the select form must appear, ClsData.id must hold the id and the login
            // form must be hidden.
            Assert.Contains("로그인 성공", Flow.Login(Flow.Id, Flow.Password, out login));
            Ui.Form<frmSelect>();
            Assert.Equal(Flow.Id, ClsData.id);
            Assert.False(Ui.On(() => login.Visible));

            // An id and password containing +, =, & and % must still log in.
            Assert.Contains("로그인 성공", Flow.Login("symbols", "1+1=2&100%", out login));
        }

        [Fact]
        public void ChoosePostsOrComments()
        {
            // Cells are joined with spaces, so "[프로그래밍] 12 101" is the gallery name, its post
            // count and its code.
            var list = Flow.LoginAndChoose(true);
            Assert.False(ClsData.reply);
            Assert.Equal("게시물 수", Ui.On(() => list.ListView.Columns[1].Text));
            Assert.Equal(new[] { "[프로그래밍] 12 101", "[게임] 3 102" }, Ui.Rows(list.ListView).Select(r => string.Join(" ", r)));

            // Returning and choosing comments must flip ClsData.reply and change both the column
            // header and the counts.
            Ui.Click(list, "BtnReturn");
            list = Flow.Choose(false);
            Assert.True(ClsData.reply);
            Assert.Equal("댓글 수", Ui.On(() => list.ListView.Columns[1].Text));
            Assert.Equal(new[] { "[게임] 11 102", "[음악] 4 103" }, Ui.Rows(list.ListView).Select(r => string.Join(" ", r)));

            // A user with nothing left must get the message, and the select window must show
            // again.
            Ui.On(() => list.Dispose());
            FrmLogin login;
            Flow.Login("emptyuser", "empty5678", out login);
            var select = Ui.Form<frmSelect>();
            Ui.Click(select, "Btn_Next");
            Assert.Equal("갤로그에 남아있는 글이 없습니다.\n선택창으로 되돌아갑니다.", Ui.Answer(DialogResult.OK));
            Ui.Until(() => Ui.On(() => select.Visible), "select window again");
        }

        [Fact]
        public void UpdateGalleryDb()
        {
            // Start stays disabled until the table is updated. After the update, codes 101, 102
            // and 103 map to the three gallery ids, Start is enabled, the DB button is disabled
            // and the load-file menu is enabled.
            var list = Flow.LoginAndChoose(false);
            Assert.False(Ui.On(() => list.BtnStart.Enabled));
            Flow.UpdateDb(list);
            Assert.Equal("programming game music", string.Join(" ", new[] { 101, 102, 103 }.Select(c => ClsData.GallID[c])));
            Assert.True(Ui.On(() => list.BtnStart.Enabled && !list.BtnDB.Enabled));
            Assert.True(Ui.On(() => Ui.Get<ToolStripMenuItem>(list, "CMS_ListView_LoadInfo").Enabled));
        }

        [Fact]
        public void StartLoadsEveryEntryOfCheckedGalleries()
        {
            var list = Flow.LoginAndChoose(true);
            Flow.UpdateDb(list);
            Ui.On(() => { foreach (ListViewItem item in list.ListView.Items) item.Checked = false; });
            Ui.Click(list, "BtnStart");
            // With every gallery unchecked, Start must refuse with a message instead of opening
            // the platform form.
            Assert.Equal("삭제할 글이 없습니다.\n삭제를 진행할 수 없습니다.", Ui.Answer(DialogResult.OK));

            // Both galleries are checked: 12 programming posts and 3 game posts make 15 rows,
            // numbered 1 to 15, all waiting. The combo lists the galleries in load order, and the
            // post numbers are 701 to 715.
            var platform = Flow.Start(list);
            var rows = Ui.Rows(platform.ListView);
            Assert.Equal(15, rows.Count);
            Assert.Equal(12, rows.Count(r => r[2] == "programming"));
            Assert.Contains(rows, r => r[2] == "programming" && r[3] == "마지막 글" && r[4] == "대기");
            Assert.Equal(Enumerable.Range(1, 15).Select(n => n.ToString()), rows.Select(r => r[0]));
            Assert.Equal(new object[] { "programming", "game" }, Ui.On(() => platform.CB_GallList.Items.Cast<object>().ToArray()));
            Assert.Equal(Enumerable.Range(701, 15).Select(n => n.ToString()), ClsData.CDI.Select(d => d.No).OrderBy(n => n));

            // Pages that can't be read are reported, not passed over as a finished load.
            Ui.Click(platform, "Btn_refresh_Click");
            // Only programming is checked. At ten per page its 12 posts need 2 pages. When neither
            // page can be read, the second message must say that 2 pages failed to load.
            list = Flow.Choose(true);
            Ui.On(() => list.ListView.Items[0].Checked = true);
            Ui.Click(list, "BtnStart");
            Ui.Until(() => Ui.Open().Any(f => f.GetType().Name == "MessageBoxForm"), "start's message");
            Ui.StopStub();
            Ui.Answer(DialogResult.OK);
            Assert.Equal("2개 페이지를 불러오지 못했습니다.", Ui.Answer(DialogResult.OK));
        }

        [Fact]
        public void SelectRows()
        {
            // Comments load as 15 rows: 11 from game and 4 from music. The all-select button
            // toggles between all checked and none checked.
            var platform = Flow.Load(false);
            Ui.Click(platform, "Btn_allselect_Click");
            Ui.Until(() => Ui.On(() => platform.ListView.CheckedItems.Count) == 15, "all checked");
            Ui.Click(platform, "Btn_allselect_Click");
            Ui.Until(() => Ui.On(() => platform.ListView.CheckedItems.Count) == 0, "none checked");

            // Answering Yes for music must check exactly its 4 rows. A second click answered No
            // must leave none checked.
            Ui.On(() => platform.CB_GallList.SelectedItem = "music");
            Ui.Click(platform, "Btn_gallset_Click");
            Ui.Answer(DialogResult.Yes);
            Assert.Equal(new[] { "music" }, Ui.On(() => platform.ListView.CheckedItems.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).Distinct().ToArray()));
            Assert.Equal(4, Ui.On(() => platform.ListView.CheckedItems.Count));
            Ui.Click(platform, "Btn_gallset_Click");
            Ui.Answer(DialogResult.No);
            Assert.Equal(0, Ui.On(() => platform.ListView.CheckedItems.Count));
        }

        [Fact]
        public void DeleteCheckedRows()
        {
            var platform = Flow.Load(false);
            Ui.Click(platform, "Btn_del_Click");
            Assert.Equal("삭제할 데이터가 없습니다.", Ui.Answer(DialogResult.OK));

            // Only the music rows are sent, so only they turn 성공 and every other row stays 대기.
            Flow.Check(platform, r => r[2] == "music");
            Assert.Equal("댓글 완전삭제 완료!", Flow.Delete(platform));
            Assert.All(Ui.Rows(platform.ListView), r => Assert.Equal(r[2] == "music" ? "성공" : "대기", r[4]));

            // Without the session cookie the stand-in refuses; rows already 성공 are not sent again.
            OpenURL.cook = new CookieContainer();
            // Every row is checked, but the music rows stay 성공 and only the rest turn 실패.
            Flow.Check(platform, r => true);
            Flow.Delete(platform);
            Assert.All(Ui.Rows(platform.ListView), r => Assert.Equal(r[2] == "music" ? "성공" : "실패", r[4]));

            // Music's comments are gone, so only game's 11 remain in a fresh comment list.
            Ui.Click(platform, "Btn_refresh_Click");
            var list = Flow.Choose(false);
            Assert.Equal(new[] { "[게임] 11 102" }, Ui.Rows(list.ListView).Select(r => string.Join(" ", r)));
        }

        [Fact]
        public void RefreshAndLogOut()
        {
            // Refresh must dispose the platform form and return to the select window. Logout must
            // dispose it and show the login form with an empty id.
            var platform = Flow.Load(true, "[게임]");
            Ui.Click(platform, "Btn_refresh_Click");
            Ui.Form<frmSelect>();
            Assert.True(platform.IsDisposed);

            platform = Flow.Start(Flow.Choose(true), "[게임]");
            Ui.Click(platform, "Btn_logout_Click");
            var login = Ui.Form<FrmLogin>();
            Assert.Equal("", Ui.On(() => login.txtID.Text));
            Assert.True(platform.IsDisposed);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SaveDeleteDetailsAndLoadThem(bool posts)
        {
            // Runs for comments and posts. Rows and detail records are paired by index, so the zip
            // only makes sense if the list and ClsData.CDI or RDI stay in the same order.
            var platform = Flow.Load(posts);
            Flow.Check(platform, r => r[2] == "game");
            Assert.Contains("완전삭제 완료!", Flow.Delete(platform));
            Func<IEnumerable<string>> readDetails = () => posts ? ClsData.CDI.Select(d => d.No + " " + d.Cid + " " + d.LogNo)
                                                            : ClsData.RDI.Select(d => d.No + " " + d.CNo + " " + d.Cid + " " + d.LogNo);
            var rows = Ui.Rows(platform.ListView);
            var details = readDetails();
            // The expected lines keep only the rows still 대기 after deleting game, because the save
            // uses the 대기 filter.
            var expected = rows.Zip(details, (r, d) => d + " " + r[2] + " " + r[3]).Where((d, i) => rows[i][4] == "대기").ToList();
            string file = Flow.TempFile(".dc");
            Flow.Save(platform, "CMS_Listview_SaveInfo_Click", file, "대기");

            Ui.Click(platform, "Btn_refresh_Click");
            var list = Flow.Choose(posts);
            // The file is written with a ClsSecurity built from another id. It must be rejected as
            // damaged, and the list form must stay enabled.
            var other = new ClsSecurity("someone");
            string foreign = Flow.TempFile(".dc");
            File.WriteAllLines(foreign, new[] { other.Encrypt(posts ? "ContentStream" : "ReplyStream"), other.Encrypt("1") });
            Ui.Click(list, "CMS_ListView_LoadInfo_Click");
            Ui.AnswerFile(foreign);
            Assert.Equal("DB파일 손상. 읽어오기 실패", Ui.Answer(DialogResult.OK));
            Assert.True(Ui.On(() => list.Enabled));

            // The loaded file must give back exactly the waiting rows, in the same order, all
            // reset to 대기. Deleting all of them must then succeed.
            var loaded = Flow.LoadFile(list, file);
            rows = Ui.Rows(loaded.ListView);
            details = readDetails();
            Assert.Equal(rows.Count, details.Count());
            Assert.Equal(expected, rows.Zip(details, (r, d) => d + " " + r[2] + " " + r[3]), StringComparer.Ordinal);
            Assert.All(rows, r => Assert.Equal("대기", r[4]));

            Flow.Check(loaded, r => true);
            Flow.Delete(loaded);
            Assert.All(Ui.Rows(loaded.ListView), r => Assert.Equal("성공", r[4]));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SaveAddresses(bool posts)
        {
            // Each saved line is the list address with gallery id game and one entry number, in
            // CDI or RDI order: 3 lines for posts, 11 for comments.
            var platform = Flow.Load(posts, "[게임]");
            var rows = Ui.Rows(platform.ListView);
            var numbers = posts ? ClsData.CDI.Select(d => d.No).ToArray() : ClsData.RDI.Select(d => d.No).ToArray();
            string file = Flow.TempFile(".txt");
            Flow.Save(platform, "CMS_ListView_SaveURL_Click", file, "대기");
            Assert.Equal(numbers.Select(n => "http://gall.dcinside.com/list.php?id=game&no=" + n), File.ReadAllLines(file));
            Assert.Equal(posts ? 3 : 11, rows.Count);
        }
    }
}

/*
 * Checks the rules the jobs depend on: pages rounded up in tens, deletion sending only checked
 * rows that are waiting or failed, and save forms writing only rows whose status was chosen.
 * MixedStatuses builds a shared fixture of 4 succeeded, 3 failed and 8 waiting comment rows by
 * deleting twice, once with the session cookie swapped out.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using 디씨헌터;

namespace DCHunter.Tests
{
    /// <summary>The rules the jobs rest on: FrmList's page count, the save forms' status filters and isNone.</summary>
    public class RuleTests
    {
        public RuleTests()
        {
            Ui.Reset();
        }

        [Fact]
        public void PageCountRoundsUpToWholePagesOfTen()
        {
            var list = Flow.LoginAndChoose(true);
            Flow.UpdateDb(list);
            // Counts of 10 and 21 give 1 and 3 pages, because 21/10 rounds up to 3. Rows total 13:
            // one page holds 10 of programming's 12 posts, and game has only 3 posts.
            Ui.On(() => { list.ListView.Items[0].SubItems[1].Text = "10"; list.ListView.Items[1].SubItems[1].Text = "21"; });
            var platform = Flow.Start(list);
            Assert.Equal(new[] { 1, 3 }, ClsData.DI.Select(d => d.page));
            Assert.Equal(new[] { 101, 102 }, ClsData.DI.Select(d => d.gallcode));
            Assert.Equal(13, Ui.Rows(platform.ListView).Count);
        }

        /// <summary>Comments with 4 rows 성공 (music), 3 실패 and 8 대기 (game).</summary>
        static frmPlatform MixedStatuses()
        {
            // Music is deleted first so its 4 rows succeed. An empty cookie container then makes
            // three game rows fail.
            var platform = Flow.Load(false);
            Flow.Check(platform, r => r[2] == "music");
            Flow.Delete(platform);
            var session = OpenURL.cook;
            OpenURL.cook = new CookieContainer();
            var failing = Ui.Rows(platform.ListView).Where(r => r[2] == "game").Take(3).Select(r => r[0]).ToList();
            Flow.Check(platform, r => failing.Contains(r[0]));
            Flow.Delete(platform);
            // The session is restored so that later deletes in the callers can succeed.
            OpenURL.cook = session;
            Assert.Equal(new[] { 4, 3, 8 }, new[] { "성공", "실패", "대기" }.Select(s => Ui.Rows(platform.ListView).Count(r => r[4] == s)));
            return platform;
        }

        [Fact]
        public void DeleteSendsOnlyCheckedRowsWaitingOrFailed()
        {
            var platform = MixedStatuses();
            // Only succeeded rows are checked, so nothing is sent and the no-data message appears.
            Flow.Check(platform, r => r[4] == "성공");
            Ui.Click(platform, "Btn_del_Click");
            Assert.Equal("삭제할 데이터가 없습니다.", Ui.Answer(DialogResult.OK));

            // The 3 failed rows are sent again and succeed, giving 4 + 3 = 7 succeeded. The 8
            // waiting rows stay unchecked.
            Flow.Check(platform, r => r[4] != "대기");
            Assert.Equal("댓글 완전삭제 완료!", Flow.Delete(platform));
            Assert.Equal(new[] { 7, 8 }, new[] { "성공", "대기" }.Select(s => Ui.Rows(platform.ListView).Count(r => r[4] == s)));
        }

        [Fact]
        public void SaveFormsWriteOnlyRowsOfChosenStatuses()
        {
            var platform = MixedStatuses();
            // One waiting row is relabelled 증명중..., so the filters must handle a status other than
            // the three.
            Ui.On(() => platform.ListView.Items.Cast<ListViewItem>().First(i => i.SubItems[4].Text == "대기").SubItems[4].Text = "증명중...");
            var rows = Ui.Rows(platform.ListView);
            var numbers = ClsData.RDI.Select(d => d.No).ToArray();
            string file = Flow.TempFile(".txt");

            // The write order is not asserted, so the lines are sorted before comparing with music
            // numbers 950 to 953.
            Flow.Save(platform, "CMS_ListView_SaveURL_Click", file, "성공");
            Assert.Equal(Enumerable.Range(950, 4).Select(n => "http://gall.dcinside.com/list.php?id=music&no=" + n), File.ReadAllLines(file).OrderBy(l => l));
            file = Flow.TempFile(".txt");
            Flow.Save(platform, "CMS_ListView_SaveURL_Click", file, "실패", "증명중...");
            Assert.Equal(rows.Select((r, i) => r[4] == "실패" || r[4] == "증명중..." ? "http://gall.dcinside.com/list.php?id=game&no=" + numbers[i] : null).Where(l => l != null),
                File.ReadAllLines(file));

            string details = Flow.TempFile(".dc");
            Flow.Save(platform, "CMS_Listview_SaveInfo_Click", details, "대기", "증명중...");
            var sec = new ClsSecurity(Flow.Id);
            // The first two lines are skipped, as in the two-line header written to the foreign
            // file. Each later line's first space-separated field decrypts with the login id's key
            // to the entry number.
            var saved = File.ReadAllLines(details).Skip(2).Select(l => sec.Decrypt(l.Split(' ')[0]));
            Assert.Equal(rows.Select((r, i) => r[4] == "대기" || r[4] == "증명중..." ? numbers[i] : null).Where(n => n != null), saved, StringComparer.Ordinal);
        }
    }
}

/*
 * Reads a user's posts or replies from the site's per-user log pages, one gallery entry after
 * another, and hands each parsed page to the platform form. LoadInfo starts a coordinator thread
 * running Reader. For each entry in ClsData.DI, Reader starts a set of worker threads and joins
 * them all before moving on. Workers share nowRead as a page counter and failed as an error tally,
 * and they stop taking pages once StopThreads clears threading. ClsData.reply picks ReplyReader or
 * PostReader, and the finish message and frm.EndLoading run on the coordinator thread.
 */
using System;
using System.Web;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 디씨헌터
{
    public class ClsReader
    {
        private frmPlatform frm;
        /// <summary>
        /// Workers for the entry being read; replaced for each entry in Reader.
        /// </summary>
        private Thread[] thread;
        private Thread ReadThread;

        /// <summary>
        /// Next page number to hand out; reset to 1 per entry and advanced by workers through
        /// Interlocked.
        /// </summary>
        private int nowRead;
        /// <summary>
        /// Becomes true when Reader starts and false when it ends or StopThreads runs; workers
        /// check it before taking each page.
        /// </summary>
        private bool threading;
        private int numthread;
        /// <summary>
        /// Accumulates across all entries of a run and decides which final message is shown.
        /// </summary>
        private int failed; // 읽지 못한 페이지 수

        public ClsReader(frmPlatform frm)
        {
            this.frm = frm;
            nowRead = 0;
        }

        public bool IsThreading()
        {
            return threading;
        }

        /// <summary>
        /// Workers finish their current page, then stop. The UI thread keeps pumping messages with
        /// DoEvents instead of blocking while the coordinator ends. LoadInfo must have run first,
        /// since ReadThread is null until then.
        /// </summary>
        public void StopThreads()
        {
            threading = false;
            while (ReadThread.IsAlive)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns at once. threading only becomes true when the new thread enters Reader, so
        /// IsThreading can briefly still report false.
        /// </summary>
        public void LoadInfo()
        {
            ReadThread = new Thread(new ThreadStart(Reader));
            ReadThread.Start();
        }

        private void Reader()
        {
            threading = true;
            for (int i = 0; i < ClsData.DeleteCnt; i++)
            {
                // Never starts more workers than the entry has pages: with NumThread 5, a 3-page
                // entry gets 3 workers and a 12-page entry gets 5.
                if (ClsData.DI[i].page <= ClsData.NumThread)
                    numthread = ClsData.DI[i].page;
                else
                    numthread = ClsData.NumThread;

                thread = new Thread[numthread];

                // Starting at 1 makes the first claim, Increment minus one, page 1; with 3 pages
                // and 3 workers, a later claim of page 4 ends that worker.
                nowRead = 1;

                for (int j = 0; j < numthread; j++)
                {
                    if (ClsData.reply)
                    {
                        thread[j] = new Thread(new ParameterizedThreadStart(ReplyReader));
                        thread[j].IsBackground = true;
                        // The boxed entry index tells the worker whose pages to read.
                        thread[j].Start(i);
                    }
                    else
                    {
                        thread[j] = new Thread(new ParameterizedThreadStart(PostReader));
                        thread[j].IsBackground = true;
                        thread[j].Start(i);
                    }
                }

                // Joining every worker before the next entry keeps entries apart, since nowRead
                // and thread are shared and reset per entry.
                for (int j = 0; j < numthread; j++)
                {
                    thread[j].Join();
                    thread[j].Abort();
                }
            }
            threading = false;

            // Any failed page replaces the completion notice with the number of pages that could
            // not be loaded.
            if (failed != 0)
                MessageBox.Show(failed + "개 페이지를 불러오지 못했습니다.", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if(ClsData.reply)
                MessageBox.Show("댓글 불러오기 완료!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("글 불러오기 완료!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);

            frm.EndLoading();
        }

        private void ReplyReader(object ClsDataCnt)
        {
            int datacnt,num; // 배열(갤러리)갯수,구조체 갯수;
            string str;
            ClsData.ReadInfo[] data1 = new ClsData.ReadInfo[10];
            OpenURL ou = new OpenURL();

            datacnt = Convert.ToInt16(ClsDataCnt);

            while (nowRead <= ClsData.DI[datacnt].page && threading)
            {
                // Each thread claims the next page atomically; claims past the last page are dropped.
                int page = Interlocked.Increment(ref nowRead) - 1;
                if (page > ClsData.DI[datacnt].page)
                    break;
                try
                {
                    str = ou.OU("http://gallog.dcinside.com/inc/_mainGallog.php?rpage=" + 
                       page + "&cid=" + ClsData.DI[datacnt].gallcode + "&gid=" + ClsData.id,
                       "GET", "null", "http://gallog.dcinside.com/inc/_mainGallog.php?gid=" + ClsData.id, ClsData.AccessTime);
                    /* 작성자. */
                    Regex re = new Regex("height=" + '"' + "21" + '"' + " align=" + '"' + "left" + '"' + ">&nbsp;&nbsp;(?<NICKNAME>.*)</td>");
                    // Fields are filled by position across separate match passes, so the nth
                    // nickname, nth content and nth number are taken to be one reply.
                    MatchCollection mc = re.Matches(str);
                    num = 0;
                    foreach (Match ma in mc)
                    {
                        data1[num].Nickname = ma.Groups["NICKNAME"].Value;
                        num++;
                    }

                    num = 0;
                    /* 내용. */
                    re = new Regex("&rView=1" + '"' + ";'> " + "(?<CONTENT>.*)" + "</span></td>");
                    mc = re.Matches(str);
                    foreach(Match ma in mc)
                    {
                        data1[num].Content = ma.Groups["CONTENT"].Value;
                        num++;
                    }
                    // Falls back to a pattern ending at the table cell when no content ended with
                    // the span close tag.
                    if (num == 0)
                    {
                        re = new Regex("&rView=1" + '"' + ";'> " + "(?<CONTENT>.*)" + "</td>");
                        mc = re.Matches(str);
                        foreach (Match ma in mc)
                        {
                            data1[num].Content = ma.Groups["CONTENT"].Value;
                            num++;
                        }
                    }
                    /* NO. */
                    re = new Regex("no=(?<NO>.*)&c_no=(?<CNO>.*)&logNo=(?<LNO>.*)&rpage");
                    mc = re.Matches(str);
                    num = 0;
                    foreach (Match ma in mc)
                    {
                        data1[num].No = ma.Groups["NO"].Value;
                        data1[num].CNo = ma.Groups["CNO"].Value;
                        data1[num].LogNo = ma.Groups["LNO"].Value;
                        data1[num].Cid = Convert.ToString(ClsData.DI[datacnt].gallcode);
                        data1[num].gallid = ClsData.GallID[ClsData.DI[datacnt].gallcode];
                        num++;
                    }
                    // num is the count from the number pass, so ListAdd gets as many entries as
                    // number matches were found.
                    frm.ListAdd(ref data1, num); // 배열로 데이터 넘기기
                }
                catch (Exception)
                {
                    // A failure in the request or in parsing counts the page once, and the worker
                    // goes on to claim the next page.
                    Interlocked.Increment(ref failed);
                }
            }
        }

        private void PostReader(object ClsDataCnt)
        {
            int datacnt,num; // 배열(갤러리)갯수,구조체 갯수;
            string str;
            ClsData.ContentReadInfo[] data1 = new ClsData.ContentReadInfo[10];
            OpenURL ou = new OpenURL();

            datacnt = Convert.ToInt16(ClsDataCnt);

            while (nowRead <= ClsData.DI[datacnt].page && threading)
            {
                // Each thread claims the next page atomically; claims past the last page are dropped.
                int page = Interlocked.Increment(ref nowRead) - 1;
                if (page > ClsData.DI[datacnt].page)
                    break;
                try
                {
                    str = ou.OU("http://gallog.dcinside.com/inc/_mainGallog.php?page=" + page + "&cid="
                        + ClsData.DI[datacnt].gallcode + "&gid=" + ClsData.id,
                       "GET", "null", "http://gallog.dcinside.com/inc/_mainGallog.php?gid=" + ClsData.id, ClsData.AccessTime);
                    /* TITLE. */
                    Regex re = new Regex("<font size='2' face='gulim'>" + "(?<TITLE>.*)" + "</font></span>");
                    // Titles and post/log numbers are paired by position, as in ReplyReader.
                    MatchCollection mc = re.Matches(str);
                    num = 0;
                    foreach (Match ma in mc)
                    {
                        data1[num].Title = ma.Groups["TITLE"].Value;
                        num++;
                    }

                    num = 0;
                    /* PostNo LogNo. */
                    re = new Regex("pno=" + "(?<PNO>.*)" + "&logNo="+ "(?<LNO>.*)" + "&mode=gMdf");
                    mc = re.Matches(str);
                    foreach (Match ma in mc)
                    {
                        data1[num].PostNo = ma.Groups["PNO"].Value;
                        data1[num].LogNo = ma.Groups["LNO"].Value;
                        data1[num].Cid = Convert.ToString(ClsData.DI[datacnt].gallcode);
                        data1[num].gallid = ClsData.GallID[ClsData.DI[datacnt].gallcode];
                        num++;
                     }
                     // The count passed on comes from the number pass.
                     frm.ListAddContent(ref data1, num);
                }
                catch (Exception)
                {
                    Interlocked.Increment(ref failed);
                }
            }
        }
    }
}

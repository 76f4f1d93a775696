/*
 * Deletes the checked rows of the platform form's list in bulk. Each row is either a comment or a
 * post, chosen by ClsData.reply, and is deleted by sending two POST requests through OpenURL.
 * LoadInfo starts Parent on a new thread with the row count. Parent starts up to ClsData.NumThread
 * workers, which claim row indices from the shared counter nowDelete, so each index goes to
 * exactly one worker. Workers report each row through frm.showResult and count failures in failed;
 * Parent joins them, shows a summary message box and calls frm.EndLoading. StopThreads clears
 * threading so workers stop before their next item, then waits for Parent to finish.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace 디씨헌터
{
    /// <summary>
    /// 삭제 기능
    /// </summary>
    public class ClsDeleter
    {
        #region "Public"
        /// <summary>
        /// The counters start at zero here and are reset again in Parent, so one instance can run
        /// several deletion passes in turn.
        /// </summary>
        public ClsDeleter(frmPlatform frm)
        {
            this.frm = frm;
            nowDelete = 0;
            failed = 0;
        }

        /// <summary>
        /// Returns false until Parent has started and set threading, so it can read false briefly
        /// right after LoadInfo. It becomes false again once all workers have been joined or after
        /// StopThreads.
        /// </summary>
        public bool IsThreading()
        {
            return threading;
        }

        /// <summary>
        /// Clearing threading ends each worker's loop at its next check, after which Parent joins
        /// them and shows its summary. The wait pumps UI messages with Application.DoEvents so the
        /// form keeps responding meanwhile. LoadInfo must have run first, because ParentThread is
        /// null before that.
        /// </summary>
        public void StopThreads()
        {
            threading = false;
            //쓰레드 종료 대기
            while (ParentThread.IsAlive)
                Application.DoEvents();
        }
        /// <summary>
        /// Performs the same stop-and-wait as StopThreads, then returns false when failed is
        /// non-zero and true when no failure was counted.
        /// </summary>
        public bool StopThreads(String text)
        {
            threading = false;
            //쓰레드 종료 대기
            while (ParentThread.IsAlive)
                Application.DoEvents();

            if (failed != 0)
                return false;

            return true;
        }

        /// <summary>
        /// 삭제 스레드를 시작합니다.
        /// </summary>
        public void LoadInfo()
        {
            // The row count is passed as a boxed object because ParameterizedThreadStart takes a
            // single object argument.
            ParentThread = new Thread(Parent);
            ParentThread.Start(frm.ListView.Items.Count);
        }
        #endregion

        #region "Private"
        /// <summary>
        /// Platform form that supplies the row count, the per-row check state, the result display
        /// and the end-of-loading call.
        /// </summary>
        private frmPlatform frm;
        //전역 스레드
        private Thread[] thread;
        /// <summary>
        /// Thread running Parent; StopThreads polls its IsAlive.
        /// </summary>
        private Thread ParentThread;

        /// <summary>
        /// Workers advance this with Interlocked.Increment to claim the next index, so it can end
        /// up past cnt.
        /// </summary>
        private int nowDelete; //현재 삭제한개수
        private bool threading;//중단 버튼용
        private int failed; //삭제 실패 개수
        /// <summary>
        /// Row count for the run; a claimed index at or above it ends the worker.
        /// </summary>
        private int cnt;
        /// <summary>
        /// Number of workers actually started: the smaller of the row count and ClsData.NumThread.
        /// </summary>
        private int numthread;

        /// <summary>
        /// 스레드를 관리하는 스레드
        /// </summary>
        /// <param name="ListCount">아이템 숫자</param>
        private void Parent(Object ListCount)
        {
            // Example: 3 rows with NumThread 5 gives 3 workers, and 10 rows gives 5. With 0 rows
            // and a positive NumThread, no worker starts and the success message appears at once.
            if (Convert.ToInt32(ListCount) < ClsData.NumThread)
                numthread = Convert.ToInt32(ListCount);
            else
                numthread = ClsData.NumThread;
            thread = new Thread[numthread];
            nowDelete = 0;
            failed = 0;
            cnt = Convert.ToInt32(ListCount);
            // Set before any worker starts, so each worker's loop condition holds on its first
            // check.
            threading = true;
          
            for (int i = 0; i < numthread; i++)
            {
                // ClsData.reply picks either the comment worker or the post worker for every
                // thread of this run.
                if (ClsData.reply)
                {
                    thread[i] = new Thread(ReplyDeleter);
                    // Background threads do not keep the process alive if the application exits
                    // mid-run.
                    thread[i].IsBackground = true;
                    thread[i].Start();
                }
                else
                {
                    thread[i] = new Thread(PostDeleter);
                    thread[i].IsBackground = true;
                    thread[i].Start();
                }
            }
            // Waits for every worker in turn. Check threads started from the catch blocks are not
            // in this array and are not waited on here.
            for (int i = 0; i < numthread;i++ )
            {
                thread[i].Join();
                thread[i].Abort();
            }
            // failed counts rows marked "실패" by workers and by check threads. A row handed to a
            // check thread adds to it only if that check fails.
            threading = false;
            if (failed != 0){
                if (ClsData.reply)
                {
                    MessageBox.Show(failed + "개의 댓글 삭제를 실패 했습니다.\n삭제 버튼을 한번더 눌러주세요!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(failed + "개의 글 삭제를 실패 했습니다.\n삭제 버튼을 한번더 눌러주세요!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else{
                if (ClsData.reply)
                {
                    MessageBox.Show("댓글 완전삭제 완료!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("글 완전삭제 완료!", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Runs on this managing thread only after the message box is closed, because
            // MessageBox.Show blocks until then.
            frm.EndLoading();
        }//end of Parent

        /// <summary>
        /// Re-sends the same two comment delete requests for one row index. ReplyDeleter starts it
        /// on its own thread when the first attempt threw ArgumentOutOfRangeException or
        /// InvalidOperationException. It marks the row "성공" when both calls return, and otherwise
        /// marks it "실패" and adds one to failed.
        /// </summary>
        private void chkReplyDelete(Object _cnt)
        {
            OpenURL U = new OpenURL();
            // _cnt is the boxed row index passed to Thread.Start.
            int index = Convert.ToInt32(_cnt);
            try
            {
                U.OU("http://gall.dcinside.com/delcomment_ok.php",
                    "POST", 
                    "rb=&dTp=2&gid=" + ClsData.id +
                    "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                    "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)] + "&nate=",
                    "http://gallog.dcinside.com/inc/_deleteLogRep.php?&gid=" + ClsData.id +
                    "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                    "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)], ClsData.AccessTime);
                U.OU("http://gallog.dcinside.com/inc/_deleteRepOk.php",
                    "POST", 
                    "rb=&dTp=1&gid=" + ClsData.id +
                    "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                    "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)] + "&nate=",
                    "http://gallog.dcinside.com/inc/_deleteLogRep.php?&gid=" + ClsData.id +
                    "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                    "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)], ClsData.AccessTime);
                frm.showResult("성공", index);
            }
            catch (Exception)
            {
                frm.showResult("실패", index);
                // Interlocked is used because workers and other check threads update failed at the
                // same time.
                Interlocked.Increment(ref failed);
            }
        }
        /// <summary>
        /// Post counterpart of chkReplyDelete, using ClsData.CDI and the post delete endpoints.
        /// </summary>
        private void chkContentDelete(Object _cnt)
        {
            OpenURL U = new OpenURL();
            int index = Convert.ToInt32(_cnt);
            try
            {
                U.OU("http://upload.dcinside.com/g_delete_ok.php",
                    "POST",
                    "rb=&dTp=2&gid=" + ClsData.id +
                    "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                    "&logNo=" + ClsData.CDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.CDI[index].Cid)] + "&nate=",
                    "http://gallog.dcinside.com/inc/_deleteLog.php?gid=" + ClsData.id +
                    "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                    "&logNo=" + ClsData.CDI[index].LogNo + "&mode=gMdf", ClsData.AccessTime);
                U.OU("http://gallog.dcinside.com/inc/_deleteArticle.php",
                    "POST",
                    "rb=&dTp=1&gid=" + ClsData.id +
                    "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                    "&logNo=" + ClsData.CDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.CDI[index].Cid)] + "&nate=",
                    "http://gallog.dcinside.com/inc/_deleteLog.php?gid=" + ClsData.id +
                    "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                    "&logNo=" + ClsData.CDI[index].LogNo + "&mode=gMdf", ClsData.AccessTime);
                frm.showResult("성공", index);
            }
            catch (Exception)
            {
                frm.showResult("실패", index);
                Interlocked.Increment(ref failed);
            }
        }

        /// <summary>
        /// 삭제 스레드
        /// </summary>
        private void ReplyDeleter()
        {
            // One OpenURL instance is reused for every row this worker claims.
            OpenURL U = new OpenURL();
            // nowDelete < cnt is only a quick exit; the claim below decides, because another
            // worker can take the last index between this check and the increment.
            while (nowDelete < cnt && threading)
            {//구간 설정
                // Interlocked.Increment returns the new value, so subtracting one gives this
                // worker's own index. Example with cnt 3 and two workers: the claims yield 0, 1
                // and 2, then 3 and 4, which end both loops.
                int index = Interlocked.Increment(ref nowDelete) - 1;
                if (index >= cnt)
                    break;
                try
                {
                    // An unchecked row is skipped after being claimed, so its index is not visited
                    // again in this run and no result is written for it.
                    if (!frm.isChecked(index))
                        continue;
                    // The two requests are sent in this order; if the first throws, the second is
                    // not sent. Each body and second URL are built from ClsData.id, the row's RDI
                    // fields and the GallID entry at its numeric Cid.
                    U.OU("http://gall.dcinside.com/delcomment_ok.php",
                   "POST",
                   "rb=&dTp=2&gid=" + ClsData.id +
                   "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                   "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)] + "&nate=",
                   "http://gallog.dcinside.com/inc/_deleteLogRep.php?gid=" + ClsData.id +
                   "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                   "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)], ClsData.AccessTime);
                    U.OU("http://gallog.dcinside.com/inc/_deleteRepOk.php",
                   "POST",
                   "rb=&dTp=1&gid=" + ClsData.id +
                   "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                   "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)] + "&nate=",
                   "http://gallog.dcinside.com/inc/_deleteLogRep.php?gid=" + ClsData.id +
                   "&cid=" + ClsData.RDI[index].Cid + "&page=&pno=&no=" + ClsData.RDI[index].No + "&c_no=" + ClsData.RDI[index].CNo +
                   "&logNo=" + ClsData.RDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.RDI[index].Cid)], ClsData.AccessTime);
                    // Reached only when both calls return without an exception.
                    frm.showResult("성공", index);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // These two exception types mark the row "증명중..." and hand it to
                    // chkReplyDelete on a new non-background thread that repeats both requests.
                    // failed is not changed here.
                    frm.showResult("증명중...", index);
                    Thread C = new Thread(chkReplyDelete);
                    C.Start(index);
                }
                catch (InvalidOperationException)
                {
                    frm.showResult("증명중...", index);
                    Thread D = new Thread(chkReplyDelete);
                    D.Start(index);
                }
                catch (Exception)//에러 발생
                {
                    // Any other exception marks the row failed, including a FormatException from
                    // Convert.ToInt32 on a non-numeric Cid.
                    frm.showResult("실패", index);
                    Interlocked.Increment(ref failed);
                }
            }
        }

        /// <summary>
        /// Post worker with the same claiming loop, skip rule and exception handling as
        /// ReplyDeleter. It differs only in using ClsData.CDI and the post endpoints, and pno and
        /// no both carry the post's No.
        /// </summary>
        private void PostDeleter()
        {
            OpenURL U = new OpenURL();
            while (nowDelete < cnt && threading)
            {//구간 설정
                int index = Interlocked.Increment(ref nowDelete) - 1;
                if (index >= cnt)
                    break;
                try
                {
                    if (!frm.isChecked(index))
                        continue;

                    U.OU("http://upload.dcinside.com/g_delete_ok.php",
                        "POST",
                        "rb=&dTp=2&gid=" + ClsData.id +
                        "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                        "&logNo=" + ClsData.CDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.CDI[index].Cid)] + "&nate=",
                        "http://gallog.dcinside.com/inc/_deleteLog.php?gid=" + ClsData.id +
                        "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                        "&logNo=" + ClsData.CDI[index].LogNo + "&mode=gMdf", ClsData.AccessTime);
                    U.OU("http://gallog.dcinside.com/inc/_deleteArticle.php",
                        "POST",
                        "rb=&dTp=1&gid=" + ClsData.id +
                        "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                        "&logNo=" + ClsData.CDI[index].LogNo + "&id=" + ClsData.GallID[Convert.ToInt32(ClsData.CDI[index].Cid)] + "&nate=",
                        "http://gallog.dcinside.com/inc/_deleteLog.php?gid=" + ClsData.id +
                        "&cid=" + ClsData.CDI[index].Cid + "&page=&pno=" + ClsData.CDI[index].No + "&no=" + ClsData.CDI[index].No +
                        "&logNo=" + ClsData.CDI[index].LogNo + "&mode=gMdf", ClsData.AccessTime);
                    frm.showResult("성공", index);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // As in ReplyDeleter, the row is passed to chkContentDelete on its own thread
                    // instead of being counted as failed.
                    frm.showResult("증명중...", index);
                    Thread C = new Thread(chkContentDelete);
                    C.Start(index);
                }
                catch (InvalidOperationException)
                {
                    frm.showResult("증명중...", index);
                    Thread D = new Thread(chkContentDelete);
                    D.Start(index);
                }
                catch (Exception)//에러 발생
                {
                    // This count decides which summary Parent shows and what StopThreads(String)
                    // returns.
                    frm.showResult("실패", index);
                    Interlocked.Increment(ref failed);
                }
            }
        }
        #endregion
    }//end of Deleter
}

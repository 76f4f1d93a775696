/*
 * Writes a text file of gallery links, one for each list row whose result text matches a ticked
 * status checkbox. Each link takes its gallery from ClsData.GallID and its number from the comment
 * or post record at the same index. The platform form passed to the constructor supplies the list.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace 디씨헌터
{
    /// <summary>
    /// 완료된 주소를 저장합니다.
    /// </summary>
    public partial class frmSaveURL : Form
    {
        private frmPlatform fp;

        public frmSaveURL(frmPlatform _fp)
        {
            InitializeComponent();
            // FixedSingle stops the user from resizing this small option form.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            fp = _fp;
        }

        #region "Button"

        /// <summary>
        /// 저장 버튼을 클릭하였을때...
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdialog = new SaveFileDialog();

            sfdialog.Filter = "텍스트 파일 (*.txt)|*.txt";

            if (sfdialog.ShowDialog() == DialogResult.OK)
            {
                // The writer is opened before the try, so an error opening the chosen file is not
                // handled by the catch below.
                StreamWriter SW = new StreamWriter(sfdialog.FileName);
                try
                {
                    Btn_Return.Enabled = false;
                    Btn_Save.Enabled = false;
                    Btn_Save.Text = "저장중...";

                    string str;
                    // Row i of the list is read together with ClsData.RDI[i] in a comments run and
                    // ClsData.CDI[i] in a posts run, so the list and the array keep the same order.
                    for (int i = 0; i < fp.ListView.Items.Count; i++)
                    {
                        str = fp.ListView.Items[i].SubItems[4].Text; //리스트에 적힌 결과
                        // A row is written when the checkbox for its status is ticked. The "대기",
                        // "실패" and "증명중..." boxes start ticked and "성공" starts unticked.
                        if ((CB_Delete.Checked && str == "실패") ||
                            (CB_proof.Checked && str == "증명중...") ||
                            (CB_Success.Checked && str == "성공") ||
                            (CB_Wait.Checked && str == "대기"))
                        {
                            string cid = ClsData.reply ? ClsData.RDI[i].Cid : ClsData.CDI[i].Cid;
                            string no = ClsData.reply ? ClsData.RDI[i].No : ClsData.CDI[i].No;
                            // Convert.ToInt32 throws on a non-numeric Cid, which ends the loop and
                            // goes to the catch.
                            SW.WriteLine("http://gall.dcinside.com/list.php?id=" + ClsData.GallID[Convert.ToInt32(cid)] + "&no=" + no);
                        }

                    }
                    SW.Close();
                    Btn_Return.Enabled = true;
                    Btn_Save.Enabled = true;
                    Btn_Save.Text = "저장";
                }
                catch (Exception)
                {
                    MessageBox.Show("저장 실패...", "에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing here keeps the lines already written before the error.
                    SW.Close();
                    Btn_Return.Enabled = true;
                    Btn_Save.Enabled = true;
                    Btn_Save.Text = "저장";
                }
            }
        }
        #endregion
    }
}

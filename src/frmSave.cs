/*
 * Writes the platform form's list rows to a file the user picks, keeping only rows whose status
 * matches a checked box. Each line is encrypted with a ClsSecurity keyed by the logged-in ID. The
 * file holds a marker naming the mode, then the record count, then one line per record of
 * space-separated encrypted fields. Row i of the list is read with entry i of ClsData.RDI or CDI,
 * so the two must stay in the same order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace 디씨헌터
{
    public partial class frmSave : Form
    {
        private frmPlatform fp;
        public frmSave(frmPlatform _fp)
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            fp = _fp;
        }
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "DCHutner (*.dc)|*.dc";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                ClsSecurity sec = new ClsSecurity(ClsData.id);
                StreamWriter write = new StreamWriter(savefile.FileName);
                try
                {
                    // Both buttons stay disabled while writing and are restored on success and on
                    // failure alike.
                    Btn_Return.Enabled = false;
                    Btn_Save.Enabled = false;
                    Btn_Save.Text = "저장중...";
                    string str;
                    // The count line tells the loader how many records follow, so only the chosen rows are counted.
                    List<string> records = new List<string>();
                    if (ClsData.reply)
                    {
                        write.WriteLine(sec.Encrypt("ReplyStream"));
                        // A reply record has six fields in this order: No, CNo, Cid, LogNo, then
                        // list columns 3 and 1.
                        for (int i = 0; i < fp.ListView.Items.Count; i++)
                        {
                            str = fp.ListView.Items[i].SubItems[4].Text;
                            // SubItems[4] holds the status text. With only CB_Delete checked and
                            // statuses 대기, 실패, 실패, two records are kept and the count line reads
                            // 2.
                            if ((CB_Delete.Checked && str == "실패")
                                || (CB_proof.Checked && str == "증명중...")
                                || (CB_Success.Checked && str == "성공")
                                || (CB_Wait.Checked && str == "대기"))
                                records.Add(sec.Encrypt(ClsData.RDI[i].No) + " " +
                                    sec.Encrypt(ClsData.RDI[i].CNo) + " " +
                                    sec.Encrypt(ClsData.RDI[i].Cid) + " " +
                                    sec.Encrypt(ClsData.RDI[i].LogNo) + " " +
                                    sec.Encrypt(fp.ListView.Items[i].SubItems[3].Text) + " " +
                                    sec.Encrypt(fp.ListView.Items[i].SubItems[1].Text));
                        }
                    }
                    else
                    {
                        write.WriteLine(sec.Encrypt("ContentStream"));
                        for (int i = 0; i < fp.ListView.Items.Count; i++)
                        {
                            // A post record has four fields: No, Cid, LogNo and list column 3.
                            str = fp.ListView.Items[i].SubItems[4].Text;
                            if ((CB_Delete.Checked && str == "실패")
                                || (CB_proof.Checked && str == "증명중...")
                                || (CB_Success.Checked && str == "성공")
                                || (CB_Wait.Checked && str == "대기"))
                                records.Add(sec.Encrypt(ClsData.CDI[i].No) + " " +
                                    sec.Encrypt(ClsData.CDI[i].Cid) + " " +
                                    sec.Encrypt(ClsData.CDI[i].LogNo) + " " +
                                    sec.Encrypt(fp.ListView.Items[i].SubItems[3].Text));
                        }
                    }
                    // The count comes from records.Count, not the list size, and it is written
                    // before any record.
                    write.WriteLine(sec.Encrypt(Convert.ToString(records.Count)));
                    foreach (string record in records)
                        write.WriteLine(record);
                    write.Close();
                    Btn_Return.Enabled = true;
                    Btn_Save.Enabled = true;
                    Btn_Save.Text = "저장";
                }
                catch (Exception)
                {
                    // Lines already written before the failure stay in the file when it is closed.
                    MessageBox.Show("저장 실패...", "에러!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    write.Close();
                    Btn_Return.Enabled = true;
                    Btn_Save.Enabled = true;
                    Btn_Save.Text = "저장";
                }
            }
        }

        private void frmSave_Load(object sender, EventArgs e)
        {
        }
    }
}

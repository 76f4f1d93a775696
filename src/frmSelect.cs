using System;
using System.Windows.Forms;

namespace 디씨헌터
{
    public partial class frmSelect : Form
    {
        public frmSelect()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        private void Btn_Next_Click(object sender, EventArgs e)
        {
            ClsData.reply = !rdPOST.Checked;
            // Hidden first: FrmList shows this form again from its Shown event when nothing is left.
            this.Hide();
            FrmList F = new FrmList(this);
            F.Show();
        }
    }
}

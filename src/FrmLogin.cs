/*
 * Logs the user in by posting the URL-encoded ID and password and reading where the site's reply
 * points. The login succeeds only when the reply's first http address is the gallery index. On
 * success the ID is saved to ClsData.id, the selection form opens and this form hides. Pressing
 * Enter in either box clicks the login button.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web;

namespace 디씨헌터
{
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Closing this form ends the whole application, including after a successful login, when
        /// the form is only hidden.
        /// </summary>
        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }
        private void Btn_Login_Click(object sender, EventArgs e)
        {
            // The button is disabled during the request and restored after every outcome, so
            // PerformClick from Enter does nothing meanwhile.
            Btn_Login.Text = "Wait..";
            Btn_Login.Enabled = false;
            string RS;
            OpenURL ou = new OpenURL();
            try
            {
                RS = ou.OU("http://dcid.dcinside.com/join/member_check.php", "POST", "&ssl=N&user_id=" + HttpUtility.UrlEncode(txtID.Text) + "&password=" + HttpUtility.UrlEncode(txtPW.Text), "http://www.dcinside.com", ClsData.AccessTime);

                // Matches an http address up to whitespace, a quote or '?', so any query string is
                // cut off before the comparison.
                Regex re = new Regex("http://[^\\s'?" + '"' + "?]*");

                if (re.Match(RS).Value != "http://gall.dcinside.com/index.php")
                {
                    MessageBox.Show("로그인 실패...\n아이디 또는 비밀번호가 잘못되었습니다..",
                        "에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtID.Text = null;
                    txtPW.Text = null;
                    txtID.Focus();
                }
                else
                {
                    MessageBox.Show("로그인 성공! 설정 화면으로 넘어갑니다.",
                        "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    frmSelect sel = new frmSelect();
                    sel.Show();
                    // The ID is copied before the box is cleared; later page requests and the
                    // save-file key read ClsData.id.
                    ClsData.id = txtID.Text;
                    txtID.Text = null;
                    txtPW.Text = null;
                    this.Hide();
                }
            }
            catch (System.InvalidOperationException)
            {
                MessageBox.Show("로그인 실패!(Timeout 5000ms)\n20:00-02:00에는 불안정 하므로 사용 하지 않으셨으면 합니다.",
                    "에러(Timeout)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // Reported with the same timeout message as InvalidOperationException.
                MessageBox.Show("로그인 실패!(Timeout 5000ms)\n20:00-02:00에는 불안정 하므로 사용 하지 않으셨으면 합니다.",
                    "에러(Timeout)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MessageBox.Show("로그인 실패!", "알 수 없는 에러", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Btn_Login.Text = "로그인";
            Btn_Login.Enabled = true;
        }

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) Btn_Login.PerformClick();
        }

        private void txtPW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) Btn_Login.PerformClick();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Starts the Windows Forms application on an STA thread with the login form as its main window;
 * closing that form ends the program.
 */
using System;
using System.Windows.Forms;

namespace 디씨헌터
{
    public static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmLogin());
        }
    }
}

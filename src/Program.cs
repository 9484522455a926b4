using System;
using System.Windows.Forms;

namespace IxroTia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As on Windows, an error in a menu or button shows its message and the window stays.
            Application.ThreadException += delegate (object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                MessageBox.Show(e.Exception.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            // The loop outlives the first main window: 切换版本 disposes it and opens the chosen
            // edition's window, and the program ends when no window is open any more.
            new frmMain().Show();
            Application.Idle += delegate
            {
                if (Application.OpenForms.Count == 0) Application.ExitThread();
            };
            Application.Run();
        }
    }
}

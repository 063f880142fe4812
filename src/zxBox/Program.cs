/*
 * Entry point: builds the main zxBox form from the command-line arguments and runs the message
 * loop only if that form is still open after construction.
 */
using System;
using System.Windows.Forms;

namespace zxBox
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            zxBox mainForm = new zxBox(args);
            //构造时已关闭（install 参数、非管理员、登录失败）则不再运行
            if (!mainForm.IsDisposed)
            {
                Application.Run(mainForm);
            }
        }
    }
}

/*
 * Shows a small topmost waiting form, centred on a caller-given rectangle, and closes it on
 * request. Wait_Start runs Wait_Thread on a background thread, which shows the form and polls
 * Wait_Cartoon every 100 ms. Wait_Cartoon refreshes the image and closes the form once waitExit is
 * set. Wait_End sets that flag and blocks until the thread ends, so Wait_Start must come first.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Threading;

namespace zxBox
{
    /// <summary>
    /// 等待窗口
    /// </summary>
    public partial class WaitDlg : DevExpress.XtraEditors.XtraForm
    {
        private Thread waitThread;

        public bool waitExit;

        public int mParentX;

        public int mParentY;

        public int mParentW;

        public int mParentH;

        public WaitDlg(int x, int y, int w, int h)
        {
            InitializeComponent();
            mParentX = x;
            mParentY = y;
            mParentW = w;
            mParentH = h;
        }

        private void WaitDlg_Load(object sender, EventArgs e)
        {
            // Centres within the parent; e.g. parent X 100, width 400, form Width 100 gives X 250.
            Location = new Point(mParentX + (mParentW - Width) / 2, mParentY + (mParentH - Height) / 2);
        }

        public void Wait_End()
        {
            waitExit = true;

            // Checks every 120 ms until Wait_Thread returns.
            while (waitThread.IsAlive)
            {
                Thread.Sleep(120);
            }
        }

        public void Wait_Start(WaitDlg obj)
        {
            waitThread = new Thread(new ParameterizedThreadStart(obj.Wait_Thread));
            waitThread.IsBackground = true;
            waitThread.Start(obj);
        }

        public bool Wait_Cartoon(object obj)
        {
            bool flag = false;
            WaitDlg dlg = (WaitDlg)obj;
            // Off the label's owning thread, re-runs itself there through Invoke.
            if (dlg.label_gif.InvokeRequired)
            {
                waitingFunc method = dlg.Wait_Cartoon;
                dlg.Invoke(method, new object[] { dlg });
            }
            else
            {
                dlg.label_gif.Refresh();
                if (dlg.waitExit)
                {
                    dlg.Close();
                    flag = true;
                }
            }
            return flag;
        }

        public void Wait_Thread(object obj)
        {
            WaitDlg dlg = (WaitDlg) obj;
            dlg.Show();
            while (true)
            {
                if (Wait_Cartoon(obj))
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }

        public delegate bool waitingFunc(object obj);
    }
}

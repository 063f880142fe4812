/*
 * Exercises start-up, install, login, window restore and exit on the STA thread that Ui.Run
 * provides. The tests check the start and exit markers in the shared log through Ui.Log. Any
 * dialog the code opens is answered by a handler queued with Ui.Expect before the action that
 * raises it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace zxBox.Tests
{
    //启动、登录、日志、恢复窗口、退出
    public class StartTests
    {
        [Fact]
        public void Start_LogsStartsMeasuringThreadAndExitLogs()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                Assert.Contains("系统启动", Ui.Log());
                // Reads the private thread field by reflection. A live thread while the state is
                // still idle shows that measuring runs in the background from start-up.
                Assert.True(Ui.Get<Thread>(main, "mMeasureThread").IsAlive);
                Assert.Equal(MeasureState.MEASURE_IDLE, main.Measure_GetState());

                main.Close();
                Assert.Contains("系统退出", Ui.Log());
            });
        }

        [Fact]
        public void Start_InstallArgumentEndsWithoutWindow()
        {
            Ui.Run(() =>
            {
                // With the install argument the constructor itself is expected to dispose the
                // form, so no form is left open.
                var main = new global::zxBox.zxBox(new[] { "install" });
                Assert.True(main.IsDisposed);
                Assert.Equal(0, Application.OpenForms.Count);
            });
        }

        [Fact]
        public void Login_ShowsMachineCodeStoredCodeAndPictureAndRefusesWrongCode()
        {
            // Overwrites the login.ini copied by the Ui static constructor, so the key field must
            // show ABCD1234 and login.png becomes the background.
            File.WriteAllText(Path.Combine(Ui.RunDir, "login.ini"), "[LOGIN]\r\nPicName=login.png\r\nLicense=ABCD1234\r\n");
            Ui.Run(() =>
            {
                var login = new Login();
                Assert.Equal("unknow", Ui.Get<TextBox>(login, "pc_code").Text);
                Assert.Equal("ABCD1234", Ui.Get<TextBox>(login, "key_code").Text);
                Assert.NotNull(login.BackgroundImage);

                login.Show();
                // Queued before the click so that the error box the click raises is answered with
                // OK and its text is recorded in Ui.Messages.
                Ui.Expect(Ui.Msg(DialogResult.OK));
                Ui.Click(login, "btn_login");
                Assert.Equal(new[] { "【授权码】错误" }, Ui.Messages);
                Assert.False(login.mResult);
                Assert.True(login.Visible);
            });
        }

        [Fact]
        public void Login_ClosedWithoutCodeEndsProgram()
        {
            Ui.Run(() =>
            {
                // Queued before construction because the constructor is expected to show Login
                // modally. Closing it with no code should dispose the main form and write the exit
                // marker, which ends with CRLF plus an extra LF.
                Ui.Expect(Ui.Dlg<Login>(l => l.Close()));
                var main = new global::zxBox.zxBox(new string[0]);
                Assert.True(main.IsDisposed);
                Assert.EndsWith("系统退出--------\r\n\n", Ui.Log());
            });
        }

        [Fact]
        public void Restore_C0C0MessageRestoresMinimisedWindow()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                main.WindowState = FormWindowState.Minimized;
                // Message 0x0010 falls through with false, while 0xC0C0 is consumed with true and
                // brings the window back to Normal.
                Message other = Message.Create(main.Handle, 0x0010, IntPtr.Zero, IntPtr.Zero);
                Assert.False(main.PreFilterMessage(ref other));
                Message restore = Message.Create(main.Handle, 0xC0C0, IntPtr.Zero, IntPtr.Zero);
                Assert.True(main.PreFilterMessage(ref restore));
                Assert.Equal(FormWindowState.Normal, main.WindowState);
            });
        }

        [Fact]
        public void Exit_NotifyExitLogsAndCloses()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                main.Notify_Exit(null, EventArgs.Empty);
                Assert.True(main.IsDisposed);
                Assert.Contains("系统退出", Ui.Log());
            });
        }
    }
}

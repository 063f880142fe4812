// 测试辅助：在 STA 线程上运行界面代码，并像用户一样应答弹出的对话框
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zxBox.Tests
{
    /// <summary>
    /// Static state is reset at the start of each Run, which is why test parallelization is turned
    /// off for the assembly.
    /// </summary>
    static class Ui
    {
        public static readonly string RunDir;
        public static readonly List<string> Messages = new List<string>();
        static readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> answers = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// Forms already given a handler. The handler runs later through BeginInvoke, so without
        /// this set a later tick could hand one dialog a second handler.
        /// </summary>
        static readonly HashSet<Form> known = new HashSet<Form>();
        static Exception handlerError;
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        //程序以运行目录为当前目录：Workspace.db、login.ini、日志都在这里
        static Ui()
        {
            // The run directory is new for each test process, named with the 32 hex digits of a
            // new GUID, so files from an earlier run can't leak in.
            RunDir = Path.Combine(Path.GetTempPath(), "zxbox-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(RunDir);
            foreach (string f in new[] { "login.ini", "login.png" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(RunDir, f));
            }
            Environment.CurrentDirectory = RunDir;
        }

        public static void Run(Action body, int seconds = 60)
        {
            Exception error = null;
            // The 50 ms Forms timer only ticks while this STA thread pumps messages, which happens
            // inside modal dialogs, Pump or DoEvents.
            Thread t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            });
            answers.Clear();
            handlerError = null;
            Messages.Clear();
            known.Clear();
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(seconds * 1000), "界面测试超时");
            // A handler's exception takes precedence as the inner exception. Any answer still
            // queued afterwards fails the test, because the dialog it expected never appeared.
            if (error != null || handlerError != null) throw new Exception("界面测试失败", handlerError ?? error);
            Assert.Empty(answers);
        }

        //依次应答之后出现的对话框：先判断窗口类型，出队后再操作（操作中可能再弹出对话框）
        public static void Expect(params Tuple<Func<Form, bool>, Action<Form>>[] handlers)
        {
            foreach (var h in handlers) answers.Enqueue(h);
        }

        public static Tuple<Func<Form, bool>, Action<Form>> Msg(DialogResult result)
        {
            // Matches a form whose type is named MessageBoxForm and reads its private msgbox_text.
            // Setting DialogResult closes the modal box and returns result to its caller.
            return Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Messages.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = result;
            });
        }

        public static Tuple<Func<Form, bool>, Action<Form>> Dlg<T>(Action<T> act) where T : Form
        {
            return Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f));
        }

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || known.Contains(f) || f is WaitDlg || f is global::zxBox.zxBox) continue;
                // Only the head of the queue is tried, so dialogs must appear in the order they
                // were expected.
                if (answers.Count == 0 || !answers.Peek().Item1(f)) continue;
                known.Add(f);
                //交给消息循环执行，操作中弹出的对话框才能继续被应答
                Action<Form> act = answers.Dequeue().Item2;
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    // Only the first error is kept, and the form is closed so that the modal call
                    // that opened it returns instead of hanging until the Run timeout.
                    try { act(f); }
                    catch (Exception ex) { if (handlerError == null) handlerError = ex; f.Close(); }
                }));
            }
        }

        public static T Get<T>(object o, string name)
        {
            // Searches the runtime type's instance fields, public or not. A wrong name makes
            // GetField return null, and the call then throws.
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        //点击窗口上的按钮（与用户点击一样经过 Click 事件）
        public static void Click(Form f, string button)
        {
            Get<Button>(f, button).PerformClick();
        }

        public static void Pump(Func<bool> until, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "等待超时");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static string Log()
        {
            // ReadWrite sharing lets the log be read while the program still has it open for
            // writing.
            using (var fs = new FileStream(Path.Combine(RunDir, "zxBox.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs)) return sr.ReadToEnd();
        }
    }
}

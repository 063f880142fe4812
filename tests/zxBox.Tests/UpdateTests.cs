/*
 * Drives the version check against a loopback HTTP site that serves the bytes in its Files map and
 * returns 404 for anything else. PointAt redirects the program's static update URLs to that site.
 * Clean removes files that an earlier test left behind, and Ini builds the version file. One test
 * lets the timer run a full upgrade; the other calls the private tick handler directly to step
 * through first copy, a quiet later check, a missing upgrader and an unreachable site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace zxBox.Tests
{
    //检查更新：测试自己的站点在 127.0.0.1 上，一分钟后自行停止
    public class UpdateTests
    {
        class Site : IDisposable
        {
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public readonly string Url;
            readonly HttpListener listener = new HttpListener();
            readonly System.Threading.Timer stopper;

            public Site()
            {
                // Binding to port 0 makes the system pick a free loopback port, which is then
                // released and given to HttpListener.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                // Fires once after 60 seconds, so a site the test never disposes still stops
                // listening.
                stopper = new System.Threading.Timer(s => Dispose(), null, 60000, Timeout.Infinite);
                new Thread(Serve) { IsBackground = true }.Start();
            }

            void Serve()
            {
                // GetContext throws once the listener is closed, and the empty catch turns that
                // into the end of this thread.
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        byte[] data;
                        // The key is the request's absolute path, for example
                        // /pcTools/zxBox/config.ini.
                        if (Files.TryGetValue(ctx.Request.Url.AbsolutePath, out data))
                        {
                            ctx.Response.OutputStream.Write(data, 0, data.Length);
                        }
                        else
                        {
                            ctx.Response.StatusCode = 404;
                        }
                        ctx.Response.Close();
                    }
                }
                catch
                {
                }
            }

            public void Dispose()
            {
                stopper.Dispose();
                // The IsListening check lets Dispose run from both the timer and the test.
                if (listener.IsListening) listener.Close();
            }
        }

        static string Ini(int app, int up, string name)
        {
            // Ini(114, 1, "1.0") gives [VERSION], AppVerCode=114, UpgradeVerCode=1 and
            // UpgradeVerName=1.0, with each line ending in CRLF.
            return "[VERSION]\r\nAppVerCode=" + app + "\r\nUpgradeVerCode=" + up + "\r\nUpgradeVerName=" + name + "\r\n";
        }

        static string Run(string file)
        {
            return Path.Combine(Ui.RunDir, file);
        }

        //把程序的更新网址指向测试站点（源码中的网址不变）
        static void PointAt(Site site)
        {
            // These fields are static, so the redirect lasts for the rest of the process; each
            // test points them at its own site.
            typeof(global::zxBox.zxBox).GetField("mAppUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, site.Url + "pcTools/zxBox/");
            typeof(global::zxBox.zxBox).GetField("mUpgradeExeUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, site.Url + "pcTools/upgrade/");
        }

        static void Clean()
        {
            // File.Delete does nothing for a file that doesn't exist, so this also works on a
            // clean directory.
            foreach (string f in new[] { "config.ini", "config_.ini", "upgrade.exe", "upgrade.args.txt" }) File.Delete(Run(f));
        }

        [Fact]
        public void Update_TenSecondsAfterLoginNewerVersionStartsUpgrader()
        {
            Clean();
            File.WriteAllText(Run("config.ini"), Ini(114, 1, "1.0"));
            using (var site = new Site())
            {
                site.Files["/pcTools/zxBox/config.ini"] = File.ReadAllBytes(Path.Combine(Flow.Repo, "stubs", "site", "pcTools", "zxBox", "config.ini"));
                site.Files["/pcTools/upgrade/upgrade.exe"] = File.ReadAllBytes(Path.Combine(Flow.Repo, "stubs", "site", "pcTools", "upgrade", "upgrade.exe"));
                PointAt(site);
                Ui.Run(() =>
                {
                    var main = Flow.Start();
                    Ui.Expect(Ui.Msg(DialogResult.Yes));
                    // Pumps for up to 30 seconds while the update timer fires and the queued Yes
                    // answers the prompt. The main form is then expected to close itself.
                    Ui.Pump(() => main.IsDisposed, 30);
                    Assert.Equal(new[] { "发现新版本，是否立即升级？" }, Ui.Messages);
                });
                string local = File.ReadAllText(Run("config.ini"));
                Assert.Contains("UpgradeVerCode=2\r\n", local);
                Assert.Contains("UpgradeVerName=2.0\r\n", local);
                Assert.Contains("AppVerCode=114", local);
                Assert.True(File.Exists(Run("config_.ini")));
                // Polls up to 100 times at 100 ms, about ten seconds, until upgrade.args.txt
                // exists and has content, then compares its pipe-separated arguments.
                for (int i = 0; i < 100 && !(File.Exists(Run("upgrade.args.txt")) && new FileInfo(Run("upgrade.args.txt")).Length > 0); i++) Thread.Sleep(100);
                Assert.Equal(site.Url + "pcTools/zxBox/|zxBox.exe|config.ini|config_.ini", File.ReadAllText(Run("upgrade.args.txt")));
            }
        }

        [Fact]
        public void Update_CopiesMissingIniAsksOnlyFirstTimeAndGoesOnQuietly()
        {
            Clean();
            // Not in a using block because it is disposed mid-test to make the site unreachable.
            // The stopper timer covers the case where the test fails before that.
            var site = new Site();
            PointAt(site);
            Ui.Run(() =>
            {
                var main = Flow.Start();
                var timer = Ui.Get<System.Windows.Forms.Timer>(main, "timerCheckVer");
                // Invoking the tick handler directly runs each check at once instead of waiting
                // for the timer.
                MethodInfo tick = typeof(global::zxBox.zxBox).GetMethod("timerCheckVer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);

                //本地没有 config.ini：复制下载的，版本相同，不询问
                site.Files["/pcTools/zxBox/config.ini"] = System.Text.Encoding.ASCII.GetBytes(Ini(114, 1, "1.0"));
                tick.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(Ini(114, 1, "1.0"), File.ReadAllText(Run("config.ini")));
                // After a check the interval is 600000 ms, which is ten minutes.
                Assert.Equal(600000, timer.Interval);

                //之后的检查不再询问
                site.Files["/pcTools/zxBox/config.ini"] = System.Text.Encoding.ASCII.GetBytes(Ini(115, 1, "1.0"));
                tick.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Empty(Ui.Messages);

                //第一次检查发现新版本，但没有 upgrade.exe
                timer.Interval = 10000;
                Ui.Expect(Ui.Msg(DialogResult.Yes), Ui.Msg(DialogResult.OK));
                // Both boxes are answered while Invoke is still running, because the modal loop
                // keeps the Ui timer ticking.
                tick.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "发现新版本，是否立即升级？", "升级文件缺失，无法完成版本升级。" }, Ui.Messages);
                Assert.False(main.IsDisposed);

                //站点不可达：不提示
                site.Dispose();
                timer.Interval = 10000;
                // With the site closed, the check adds no message and still resets the interval to
                // 600000.
                tick.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Equal(600000, timer.Interval);
            });
        }
    }
}

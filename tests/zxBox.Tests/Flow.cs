// 测试辅助：用户的常用操作步骤
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace zxBox.Tests
{
    static class Flow
    {
        public static readonly string Repo = FindRepo();

        static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "zxBox.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        //测试自己给出登录结果（授权检查本身不绕过）
        public static global::zxBox.zxBox Start()
        {
            Ui.Expect(Ui.Dlg<Login>(l => { l.mResult = true; l.Close(); }));
            var main = new global::zxBox.zxBox(new string[0]);
            main.Show();
            return main;
        }

        public static void Select(DataGridView grid, string column, string value)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (value.Equals(row.Cells[column].Value.ToString()))
                {
                    grid.CurrentCell = row.Cells[column];
                    return;
                }
            }
            throw new Exception("没有 " + value);
        }

        public static Tuple<Func<Form, bool>, Action<Form>> NewProjectDlg(string name, string parent)
        {
            return Ui.Dlg<AddProject>(a =>
            {
                Ui.Get<TextBox>(a, "prj_name").Text = name;
                Ui.Get<TextBox>(a, "prj_path").Text = parent;
                Ui.Click(a, "btn_confirm");
            });
        }

        //工程 -> 创建 -> 打开
        public static string OpenNewProject(global::zxBox.zxBox main, string name)
        {
            string parent = Path.Combine(Ui.RunDir, "projects");
            Ui.Expect(Ui.Dlg<Projects>(p =>
            {
                Ui.Expect(NewProjectDlg(name, parent));
                Ui.Click(p, "btn_create");
                Select(Ui.Get<DataGridView>(p, "project_list"), "prjName", name);
                Ui.Click(p, "btn_open");
            }));
            Ui.Click(main, "btn_folder");
            return Path.Combine(parent, name);
        }

        public static Tuple<Func<Form, bool>, Action<Form>> BoxDlg(string name, string sn, string addr, int channels, params string[] groups)
        {
            return Ui.Dlg<AddBox>(d =>
            {
                Ui.Get<TextBox>(d, "box_name").Text = name;
                Ui.Get<TextBox>(d, "box_sn").Text = sn;
                Ui.Get<TextBox>(d, "box_addr").Text = addr;
                Ui.Get<NumericUpDown>(d, "box_num").Value = channels;
                var grid = Ui.Get<DataGridView>(d, "channel_list");
                for (int i = 0; i < groups.Length; i++) grid.Rows[i].Cells["sensorGroup"].Value = groups[i];
                Ui.Click(d, "btn_confirm");
            });
        }

        public static void AddBox(global::zxBox.zxBox main, string name, string sn, string addr, int channels, params string[] groups)
        {
            Ui.Expect(BoxDlg(name, sn, addr, channels, groups));
            Ui.Click(main, "btn_add_box");
        }

        public static DataTable Sensors(global::zxBox.zxBox main)
        {
            return (DataTable)Ui.Get<DataGridView>(main, "sensor_list").DataSource;
        }

        //启动测量盒子模拟器，链接到测试自己的路径；到时自行退出
        public static Process StartSim(string port, string args = "")
        {
            var sim = Process.Start(new ProcessStartInfo("python3", Path.Combine(Repo, "stubs", "boxsim", "boxsim.py") + " " + port + " --seconds 120 " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Task<string> first = sim.StandardOutput.ReadLineAsync();
            Assert.True(first.Wait(20000), "模拟器没有启动");
            Assert.StartsWith("boxsim:", first.Result);
            return sim;
        }

        [DllImport("libc")]
        static extern int kill(int pid, int sig);

        //SIGTERM：模拟器删除链接后退出；每一步都有时限，测试不会一直等待
        public static void StopSim(Process sim)
        {
            if (!sim.HasExited) kill(sim.Id, 15);
            if (!sim.WaitForExit(5000)) kill(sim.Id, 9);
        }

        //在界面线程上运行 body，模拟器随后停止
        public static void WithSim(string port, string args, Action<Process> body, int seconds = 90)
        {
            Process sim = StartSim(port, args);
            try
            {
                Ui.Run(() => body(sim), seconds);
            }
            finally
            {
                StopSim(sim);
            }
        }

        //设置 -> 选择串口及参数 -> 确定
        public static void SetPort(global::zxBox.zxBox main, string port, string timeout, string retry)
        {
            Ui.Expect(Ui.Dlg<Setting>(s =>
            {
                Ui.Get<ComboBox>(s, "com_no").SelectedItem = port;
                Ui.Get<ComboBox>(s, "com_baudrate").SelectedItem = "38400";
                Ui.Get<ComboBox>(s, "com_timeout").SelectedItem = timeout;
                Ui.Get<ComboBox>(s, "com_retry").SelectedItem = retry;
                Ui.Click(s, "btn_confirm");
            }));
            Ui.Click(main, "btn_setting");
        }
    }
}

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zxBox.Tests
{
    //工程管理
    public class ProjectTests
    {
        static bool Listed(Projects p, string name)
        {
            return ((DataTable)Ui.Get<DataGridView>(p, "project_list").DataSource).Rows.Cast<DataRow>().Any(r => name.Equals(r["prjName"]));
        }

        [Fact]
        public void Projects_CreateOpenDuplicateDeleteAndReset()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                string path = Flow.OpenNewProject(main, "Project");
                Assert.True(File.Exists(Path.Combine(path, "Project.db")));
                Assert.Equal(path, main.mProjectPath);
                Assert.EndsWith("(" + path + ")", main.Text);
                Assert.True(Ui.Get<Button>(main, "btn_add_box").Enabled);
                Assert.True(Ui.Get<Button>(main, "btn_read_all").Visible);
                Assert.Equal("19200", main.DB_ReadPrjSetting(path).Rows[0]["baudrate"]);
                string used = main.DB_ReadWorkspace().Rows.Cast<DataRow>().Single(r => "Project".Equals(r["prjName"]))["prjUsedTime"].ToString();
                Assert.False(string.IsNullOrEmpty(used));

                Ui.Expect(Ui.Dlg<Projects>(p =>
                {
                    //名称重复
                    Ui.Expect(Flow.NewProjectDlg("Project", Ui.RunDir), Ui.Msg(DialogResult.OK));
                    Ui.Click(p, "btn_create");
                    Assert.Equal(new[] { "【工程名称】重复" }, Ui.Messages);

                    //删除当前工程，记录和文件夹都去掉
                    Flow.Select(Ui.Get<DataGridView>(p, "project_list"), "prjName", "Project");
                    Ui.Expect(Ui.Msg(DialogResult.Yes));
                    Ui.Click(p, "btn_delete");
                    Assert.False(Listed(p, "Project"));
                    p.Close();
                }));
                Ui.Click(main, "btn_folder");
                Assert.False(Directory.Exists(path));
                Assert.Equal("确定删除工程【Project】吗？", Ui.Messages[1]);

                //打开的工程已不存在：主窗口复位
                Assert.False(Ui.Get<Button>(main, "btn_add_box").Enabled);
                Assert.False(Ui.Get<Button>(main, "btn_read_all").Visible);
                Assert.Equal("多路振弦测量工具  V1.1.4", main.Text);
            });
        }

        [Fact]
        public void Projects_ImportNamesRecordAfterFolder()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                Ui.Expect(Ui.Dlg<Projects>(p =>
                {
                    //文件夹选择框默认为运行目录，直接确定
                    Ui.Expect(Tuple.Create<System.Func<Form, bool>, System.Action<Form>>(f => f.GetType().Name == "DialogForm",
                        f => f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick()));
                    Ui.Click(p, "btn_import");
                    Assert.True(Listed(p, Path.GetFileName(Ui.RunDir)));

                    //选择根目录：名称为空，不导入
                    Ui.Expect(Tuple.Create<System.Func<Form, bool>, System.Action<Form>>(f => f.GetType().Name == "DialogForm", f =>
                    {
                        TreeView tree = f.Controls.OfType<TreeView>().Single();
                        TreeNode computer = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => Convert.ToString(n.Tag) == "MyComputer://");
                        computer.Expand();
                        tree.SelectedNode = computer.Nodes.Cast<TreeNode>().Single(n => Convert.ToString(n.Tag) == "/");
                        f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    }), Ui.Msg(DialogResult.OK));
                    Ui.Click(p, "btn_import");
                    Assert.Equal(new[] { "导入工程失败" }, Ui.Messages);
                    Assert.False(Listed(p, ""));
                    p.Close();
                }));
                Ui.Click(main, "btn_folder");
                Assert.True(File.Exists(Path.Combine(Ui.RunDir, "Project.db")));
            });
        }
    }
}

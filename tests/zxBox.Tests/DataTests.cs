using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zxBox.Tests
{
    //历史数据：查询、导出、删除列出的行
    public class DataTests
    {
        static void Measure(global::zxBox.zxBox main, string path, string sn, string f, string time)
        {
            DataTable dt = Flow.Sensors(main);
            dt.Rows[0]["sensorSN"] = sn;
            dt.Rows[0]["sensorF"] = f;
            dt.Rows[0]["sensorTime"] = time;
            Assert.True(main.DB_SaveMeasureData(path, dt));
        }

        [Fact]
        public void History_QueryExportAndDeleteListedRows()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                string path = Flow.OpenNewProject(main, "History");
                Flow.AddBox(main, "盒子D", "D1", "100", 1);
                Flow.AddBox(main, "盒子E", "E1", "101", 1);
                Flow.Select(Ui.Get<DataGridView>(main, "box_list"), "boxSN", "D1");
                main.DB_AddSensorF0(path, "1001", "D1", "1000.50");
                main.DB_AddSensorF0(path, "1002", "D1", "1100.50");
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Measure(main, path, "1001", "1001.00", now);
                Measure(main, path, "1001", "1002.00", "2016-01-01 00:00:00");
                Measure(main, path, "1002", "1101.00", now);

                Ui.Expect(Ui.Dlg<DataManage>(d =>
                {
                    var sensors = Ui.Get<ComboBox>(d, "sensor_list");
                    Assert.Equal(new[] { "1001", "1002" }, ((DataTable)sensors.DataSource).Rows.Cast<DataRow>().Select(r => r["sensorSN"].ToString()));
                    Ui.Get<DevExpress.XtraEditors.TimeEdit>(d, "datetime_start").EditValue = DateTime.Now.AddHours(-1);
                    Ui.Click(d, "btn_select");
                    var rows = ((DataTable)Ui.Get<DataGridView>(d, "data_list").DataSource).Rows.Cast<DataRow>().ToList();
                    Assert.Equal(new[] { "1001.00" }, rows.Select(r => r["sensorF"].ToString()));

                    //导出：文件名默认为 盒子_传感器.csv，保存在工程目录
                    var save = Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "DialogForm",
                        f => f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick());
                    Ui.Expect(save, Ui.Msg(DialogResult.OK));
                    Ui.Click(d, "btn_export");
                    string[] csv = File.ReadAllLines(Path.Combine(path, "D1_1001.csv"));
                    Assert.Equal("编号,温度(℃),初频,频率,频模,物理量,K值,A值,B值,C值,采集时间", csv[0]);
                    Assert.Equal("1001,,,1001.00,,,,,,," + now, csv[1]);

                    //文件被其他程序占用：覆盖确认后提示失败
                    using (new FileStream(Path.Combine(path, "D1_1001.csv"), FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        Ui.Expect(save, Ui.Msg(DialogResult.Yes), Ui.Msg(DialogResult.OK));
                        Ui.Click(d, "btn_export");
                    }
                    Assert.Equal("保存数据失败", Ui.Messages.Last());

                    //删除：只删列出的行
                    Ui.Expect(Ui.Msg(DialogResult.Yes), Ui.Msg(DialogResult.OK));
                    Ui.Click(d, "btn_delete");
                    Assert.Equal(new[] { "数据保存成功", "保存数据失败", "数据删除后将无法恢复,确认删除吗？", "数据已删除" }, Ui.Messages.Where(m => !m.EndsWith("Do you want to overwrite it?")));

                    //未选择传感器
                    Ui.Get<ComboBox>(d, "box_list").SelectedValue = "E1";
                    Ui.Expect(Ui.Msg(DialogResult.OK));
                    Ui.Click(d, "btn_select");
                    Assert.Equal("请选择【传感器】", Ui.Messages.Last());
                    d.Close();
                }));
                Ui.Click(main, "btn_data");
                Assert.Equal(0, main.DB_ReadMeasureData(path, "D1", "1001", now, now).Rows.Count);
                Assert.Equal(1, main.DB_ReadMeasureData(path, "D1", "1001", "2016-01-01 00:00:00", "2016-01-01 00:00:59").Rows.Count);
                Assert.Equal(1, main.DB_ReadMeasureData(path, "D1", "1002", now, now).Rows.Count);
            });
        }

        [Fact]
        public void History_WithoutBoxAsksForBox()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                Flow.OpenNewProject(main, "NoBox");
                Ui.Expect(Ui.Dlg<DataManage>(d =>
                {
                    Ui.Expect(Ui.Msg(DialogResult.OK));
                    Ui.Click(d, "btn_select");
                    d.Close();
                }));
                Ui.Click(main, "btn_data");
                Assert.Equal(new[] { "请选择【振弦盒子】" }, Ui.Messages);
            });
        }
    }
}

using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zxBox.Tests
{
    //串口设置，盒子的添加、编辑、删除、选择
    public class BoxTests
    {
        [Fact]
        public void Setting_RefusesNoPortSavesChoiceAndCancelKeepsIt()
        {
            Flow.WithSim("/dev/ttyUSB_zxt_setting", "", sim =>
            {
                var main = Flow.Start();
                string path = Flow.OpenNewProject(main, "Setting");
                Ui.Expect(Ui.Dlg<Setting>(s =>
                {
                    Assert.Contains("/dev/ttyUSB_zxt_setting", Ui.Get<ComboBox>(s, "com_no").Items.Cast<string>());
                    Ui.Expect(Ui.Msg(DialogResult.OK));
                    Ui.Click(s, "btn_confirm");
                    Assert.Equal(new[] { "请选择正确的COM口" }, Ui.Messages);
                    s.Close();
                }));
                Ui.Click(main, "btn_setting");
                Assert.Equal("", main.mUartParam.comName);

                Flow.SetPort(main, "/dev/ttyUSB_zxt_setting", "5000", "2");
                DataRow row = main.DB_ReadPrjSetting(path).Rows[0];
                Assert.Equal(new object[] { "1", "/dev/ttyUSB_zxt_setting", "38400", "5000", "2" }, row.ItemArray);
                Assert.Equal(5000, main.mUartParam.timeout);

                Ui.Expect(Ui.Dlg<Setting>(s =>
                {
                    Assert.Equal("/dev/ttyUSB_zxt_setting", Ui.Get<ComboBox>(s, "com_no").SelectedItem);
                    Ui.Get<ComboBox>(s, "com_retry").SelectedItem = "4";
                    Ui.Click(s, "btn_cancel");
                }));
                Ui.Click(main, "btn_setting");
                Assert.Equal(2, main.mUartParam.retry);
                Assert.Equal("2", main.DB_ReadPrjSetting(path).Rows[0]["retry"]);

                //工程中保存的参数不在列表中：重新打开工程，确定后保留这些参数
                string[] saved = { "1", "/dev/ttyUSB_zxt_setting", "57600", "2000", "6" };
                main.DB_UpdatePrjSetting(path, saved);
                Ui.Expect(Ui.Dlg<Projects>(p =>
                {
                    Flow.Select(Ui.Get<DataGridView>(p, "project_list"), "prjName", "Setting");
                    Ui.Click(p, "btn_open");
                }));
                Ui.Click(main, "btn_folder");
                Ui.Expect(Ui.Dlg<Setting>(s => Ui.Click(s, "btn_confirm")));
                Ui.Click(main, "btn_setting");
                Assert.Equal(saved, main.DB_ReadPrjSetting(path).Rows[0].ItemArray);
                Assert.Equal(2000, main.mUartParam.timeout);
            }, 60);
        }

        [Fact]
        public void Boxes_AddEditChooseAndDelete()
        {
            Ui.Run(() =>
            {
                var main = Flow.Start();
                string path = Flow.OpenNewProject(main, "Boxes");
                var boxes = Ui.Get<DataGridView>(main, "box_list");

                //添加：地址默认 100，通道及分组一起保存
                Ui.Expect(Ui.Dlg<AddBox>(d =>
                {
                    Assert.Equal("100", Ui.Get<TextBox>(d, "box_addr").Text);
                    d.Close();
                }));
                Ui.Click(main, "btn_add_box");
                Flow.AddBox(main, "盒子A", "A1", "100", 4, "1", "1", "2", "3");
                Flow.AddBox(main, "盒子B", "B1", "101", 2);
                Assert.Equal(2, boxes.RowCount);
                Assert.Equal(new[] { "1", "1", "2", "3" }, main.DB_ReadSensorInfo(path, "A1").Rows.Cast<DataRow>().Select(r => r["sensorGroup"].ToString()));
                Assert.Equal(4, Flow.Sensors(main).Rows.Count);

                //选择盒子：数据列表显示它的通道
                Flow.Select(boxes, "boxSN", "B1");
                Assert.Equal(new[] { "1", "2" }, Flow.Sensors(main).Rows.Cast<DataRow>().Select(r => r["busNO"].ToString()));

                //编辑：读入已保存的分组，编号不可改
                Flow.Select(boxes, "boxSN", "A1");
                Ui.Expect(Ui.Dlg<AddBox>(d =>
                {
                    Assert.True(Ui.Get<TextBox>(d, "box_sn").ReadOnly);
                    Assert.Equal("2", Ui.Get<DataGridView>(d, "channel_list").Rows[2].Cells["sensorGroup"].Value);
                    Ui.Get<TextBox>(d, "box_name").Text = "盒子A2";
                    Ui.Get<NumericUpDown>(d, "box_num").Value = 3;
                    Ui.Click(d, "btn_confirm");
                }));
                Ui.Get<ToolStripMenuItem>(main, "box_edit").PerformClick();
                DataRow a = main.DB_ReadPrjBox(path).Rows.Cast<DataRow>().Single(r => "A1".Equals(r["boxSN"]));
                Assert.Equal(new object[] { "A1", "盒子A2", "100", "3" }, a.ItemArray);
                Assert.Equal(3, main.DB_ReadSensorInfo(path, "A1").Rows.Count);

                //删除：确认后盒子及其传感器都去掉
                Flow.Select(boxes, "boxSN", "A1");
                Ui.Expect(Ui.Msg(DialogResult.Yes));
                Ui.Get<ToolStripMenuItem>(main, "box_delete").PerformClick();
                Assert.Equal("确定删除【A1】吗？", Ui.Messages.Last());
                Assert.Equal(new object[] { "B1" }, main.DB_ReadPrjBox(path).Rows.Cast<DataRow>().Select(r => r["boxSN"]));
                Assert.Equal(0, main.DB_ReadSensorInfo(path, "A1").Rows.Count);
                Assert.Equal(1, boxes.RowCount);
            });
        }
    }
}

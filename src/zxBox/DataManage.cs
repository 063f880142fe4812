/*
 * Lets the user pick a box and one of its sensors in a project, load that sensor's measurements
 * for a time window into the grid, then export them to CSV or delete them. Every database read or
 * delete goes through the main form object with the project path, both passed to the constructor.
 * The DataTable returned by the query becomes the grid's DataSource, and export and delete both
 * read it back from there. Changing the box or sensor empties that table's rows. Each slow step
 * runs between WaitDlg's Wait_Start and Wait_End.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using System.IO;

namespace zxBox
{
    public partial class DataManage : XtraForm
    {
        private zxBox _mainObj = null;                                      //主界面对象
        private string _prjPath = null;                                     //项目路径
        public DataManage(zxBox obj, string prjPath)
        {
            InitializeComponent();
            this._mainObj = obj;                                            //获取主界面传递过来的参数
            this._prjPath = prjPath;
            // The start time keeps the value set in InitializeComponent; only the end time moves
            // to now.
            this.datetime_end.EditValue = DateTime.Now;                     //将结束时间设置为当前时间

            this.box_list.DataSource = this._mainObj.DB_ReadPrjBox(this._prjPath);
            this.box_list.DisplayMember = "boxName";
            this.box_list.ValueMember = "boxSN";
            // With no boxes the sensor list stays unbound, so the query handler stops at its
            // sensor check.
            if (this.box_list.Items.Count > 0)
            {
                // The value passed is the boxSN of the box the list has selected after binding.
                this.sensor_list.DataSource = this._mainObj.DB_ReadSensorF0(this._prjPath, this.box_list.SelectedValue.ToString());
                this.sensor_list.DisplayMember = "sensorSN";
                this.sensor_list.ValueMember = "sensorSN";
            }
        }

        //查询数据
        private void btn_select_Click(object sender, EventArgs e)
        {
            //获取查询条件参数信息
            if (this.box_list.SelectedItem == null)
            {
                MessageBox.Show("请选择【振弦盒子】", "提示",MessageBoxButtons.OK);
                return;
            }

            if (this.sensor_list.SelectedItem == null)
            {
                MessageBox.Show("请选择【传感器】", "提示", MessageBoxButtons.OK);
                return;
            }

             string boxSN = this.box_list.SelectedValue.ToString();         //获取当前选择的盒子
             string sensorSN = this.sensor_list.SelectedValue.ToString();   //获取当前选择的传感器
             // The editors show "yyyy-MM-dd HH:mm", so whole minutes are covered: "2017-07-06
             // 08:00" becomes "2017-07-06 08:00:00" and an end of "2017-07-06 10:30" becomes
             // "2017-07-06 10:30:59".
             string datetime_s = this.datetime_start.Text + ":00";          //格式化起始时间
             string datetime_e = this.datetime_end.Text + ":59";            //格式化终止时间

             // The wait dialog is given this form's position and client size.
             WaitDlg WD = new WaitDlg(this.Location.X, this.Location.Y, this.ClientSize.Width, this.ClientSize.Height);
             WD.Wait_Start(WD);
             // The returned table replaces the grid's source; export and delete later cast it back
             // to DataTable.
             this.data_list.DataSource = this._mainObj.DB_ReadMeasureData(this._prjPath, boxSN, sensorSN, datetime_s, datetime_e);
             WD.Wait_End();
        }


        //导出测量数据
        private void btn_export_Click(object sender, EventArgs e)
        {
            bool flag = false;
            
            // With an empty grid nothing happens and no message is shown.
            if (this.data_list.RowCount > 0)
            {
                // Changing either list empties the grid, so non-empty rows come from a query on
                // the box and sensor still selected; box "B01" and sensor "S3" give "B01_S3.csv".
                string boxSN = this.box_list.SelectedValue.ToString();          //获取当前选择的盒子编号
                string sensorSN = this.sensor_list.SelectedValue.ToString();    //获取当前选中的传感器编号

                //获取存储路径
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.InitialDirectory = this._prjPath;
                dlg.Filter = "Csv文件|*.csv";
                
                dlg.FileName = boxSN + "_" + sensorSN + ".csv" ;      //设置默认文件名
                // Cancelling returns before the wait dialog starts.
                if (DialogResult.OK != dlg.ShowDialog()) return;

                WaitDlg WD = new WaitDlg(this.Location.X, this.Location.Y, this.ClientSize.Width, this.ClientSize.Height);
                WD.Wait_Start(WD);

                // The header order matches the fields written per row; the ID and boxSN columns
                // are not exported.
                string _str = "编号,温度(℃),初频,频率,频模,物理量,K值,A值,B值,C值,采集时间";
                StreamWriter sw = null;                                 //文件写入流

                DataTable dt = (DataTable)this.data_list.DataSource;

                try
                {
                    // Passing false overwrites an existing file instead of appending.
                    sw = new StreamWriter(dlg.FileName, false, Encoding.UTF8);
                    sw.WriteLine(_str);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Values are joined with plain commas, with no quoting.
                        _str = dt.Rows[i]["sensorSN"].ToString() + "," + dt.Rows[i]["sensorTemp"] + "," + dt.Rows[i]["sensorF0"] + "," + dt.Rows[i]["sensorF"] + "," + dt.Rows[i]["sensorM"] + "," +
                                    dt.Rows[i]["sensorW"] + "," + dt.Rows[i]["sensorK"] + "," + dt.Rows[i]["sensorA"] + "," + dt.Rows[i]["sensorB"] + "," +
                                    dt.Rows[i]["sensorC"] + "," + dt.Rows[i]["time"];
                        sw.WriteLine(_str);
                    }
                    flag = true;

                }
                catch 
                {
                    // Any open or write error ends up only in the failure message. Rows already
                    // written stay in the file.
                    flag = false;
                }

                // The stream is closed after the try on success and on failure; it stays null when
                // the file could not be opened.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }

                WD.Wait_End();
                if (flag)
                {
                    MessageBox.Show("数据保存成功", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("保存数据失败", "提示", MessageBoxButtons.OK);
                }
            }
        }

        //选择【振弦盒子】
        private void box_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the rows are removed, so the grid stays bound to the same table and shows it
            // empty.
            if (this.data_list.DataSource != null)
            {
                //初始化测量数据
                DataTable dt = (DataTable)this.data_list.DataSource;
                dt.Rows.Clear();
            }
            // Reloads the sensors for the newly chosen box.
            this.sensor_list.DataSource = this._mainObj.DB_ReadSensorF0(this._prjPath, this.box_list.SelectedValue.ToString());
        }

        //选择【传感器】
        private void sensor_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.data_list.DataSource != null)
            {
                //初始化测量数据
                DataTable dt = (DataTable)this.data_list.DataSource;
                dt.Rows.Clear();
            }
        }

        //删除数据
        private void btn_delete_Click(object sender, EventArgs e)
        {
            bool flag = false;

            //弹出提示信息
            if (this.data_list.RowCount > 0)
            {
                //确认是否删除测量数据
             if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show("数据删除后将无法恢复,确认删除吗？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                return;

             WaitDlg WD = new WaitDlg(this.Location.X, this.Location.Y, this.ClientSize.Width, this.ClientSize.Height);
             WD.Wait_Start(WD);

             // The whole table shown in the grid is handed over, and its result decides what the
             // grid does next.
             flag=this._mainObj.DB_DeleteMeasureData(this._prjPath, (DataTable)this.data_list.DataSource);

             WD.Wait_End();

             //清空界面列表中的测量数据
             if (flag)
             {
                 // Rows are cleared only when the delete reports success; on failure the grid
                 // keeps showing them.
                 DataTable dt = (DataTable)this.data_list.DataSource;
                 dt.Rows.Clear();
                 MessageBox.Show("数据已删除", "提示", MessageBoxButtons.OK);
             }
             else
             {
                 MessageBox.Show("删除数据失败", "提示", MessageBoxButtons.OK);
             }
            }
        }
    }
}

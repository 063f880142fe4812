/*
 * Dialog for adding or editing one device: its name, serial number, one-byte address, channel
 * count and a grid giving each channel a group number. The channel rows live in _channelDt, which
 * is bound to the grid and resized to follow the count spinner. On confirm it validates the input,
 * then saves the device and its channel table through the owner's DB_AddPrjBox and
 * DB_AddSensorInfo. Only after both succeed does it set mResult and the public m* fields that the
 * caller reads once the form has closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace zxBox
{
    public class AddBox : XtraForm
    {
        private zxBox _mainObj = null;
        private string _prjPath = "";
        private DataTable _channelDt = null;
        public string mBoxSn = "";
        public string mBoxName = "";
        public string mBoxAddress = "";
        public string mBoxNumber = "";
        public bool mResult = false;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox box_name;
        private TextBox box_sn;
        private TextBox box_addr;
        private NumericUpDown box_num;
        private DataGridView channel_list;
        private DataGridViewTextBoxColumn busNO;
        private DataGridViewTextBoxColumn sensorGroup;
        private Button btn_confirm;
        private Button btn_cancel;

        /// <summary>
        /// 添加时 boxSn 为空；编辑时传入该行的值，编号为主键不可修改。
        /// </summary>
        public AddBox(zxBox obj, string prjPath, string boxName, string boxSn, string boxAddr, string boxNum)
        {
            InitializeComponent();
            this._mainObj = obj;
            this._prjPath = prjPath;
            this.box_name.Text = boxName;
            this.box_sn.Text = boxSn;
            this.box_addr.Text = boxAddr;

            // boxSn must not be null; an empty string selects add mode.
            if (boxSn.Length > 0)
            {
                //编辑：读取已保存的通道分组
                this.box_sn.ReadOnly = true;
                this.Text = "编辑设备";
                _channelDt = _mainObj.DB_ReadSensorInfo(_prjPath, boxSn);
            }
            else
            {
                _channelDt = new DataTable();
                _channelDt.Columns.Add("busNO", typeof(String));
                _channelDt.Columns.Add("sensorGroup", typeof(String));
            }
            // _channelDt has to be assigned before box_num.Value is set below, because that
            // assignment can raise ValueChanged, which resizes _channelDt.
            this.channel_list.DataSource = _channelDt;
            int num;
            // "12" gives 12, "100" is clamped to the spinner's maximum of 64, and an empty,
            // non-numeric or zero value gives 8.
            this.box_num.Value = (int.TryParse(boxNum, out num) && num > 0) ? Math.Min(num, (int)box_num.Maximum) : 8;
            // Called explicitly because setting Value to 1, the value it already has, raises no
            // ValueChanged event.
            AddBox_UpdateChannels();
        }

        //按路数增减通道，新通道默认各自一组
        private void AddBox_UpdateChannels()
        {
            int num = (int)box_num.Value;
            // Rows are removed from the end, so lowering the count from 8 to 6 drops channels 7
            // and 8 along with their group numbers.
            while (_channelDt.Rows.Count > num)
            {
                _channelDt.Rows.RemoveAt(_channelDt.Rows.Count - 1);
            }
            while (_channelDt.Rows.Count < num)
            {
                DataRow row = _channelDt.NewRow();
                // The number is taken before Add, so going from 2 rows to 4 appends rows "3"/"3"
                // and "4"/"4".
                row["busNO"] = (_channelDt.Rows.Count + 1).ToString();
                row["sensorGroup"] = (_channelDt.Rows.Count + 1).ToString();
                _channelDt.Rows.Add(row);
            }
        }

        private void box_num_ValueChanged(object sender, EventArgs e)
        {
            AddBox_UpdateChannels();
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            byte addr;
            int group;
            // Commits a cell still being edited into _channelDt, so the group check below sees the
            // value the user typed.
            channel_list.EndEdit();
            if (box_name.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入【设备名称】", "提示", MessageBoxButtons.OK);
                return;
            }
            if (box_sn.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入【设备编号】", "提示", MessageBoxButtons.OK);
                return;
            }
            // The address must parse as a byte in the range 0–255. The value is stored normalized,
            // so "007" is saved as "7".
            if (!byte.TryParse(box_addr.Text.Trim(), out addr))
            {
                MessageBox.Show("请输入正确的【设备地址】", "提示", MessageBoxButtons.OK);
                return;
            }
            foreach (DataRow row in _channelDt.Rows)
            {
                if (!int.TryParse(row["sensorGroup"].ToString(), out group))
                {
                    MessageBox.Show("请输入正确的【组号】", "提示", MessageBoxButtons.OK);
                    return;
                }
            }

            mBoxName = box_name.Text.Trim();
            mBoxSn = box_sn.Text.Trim();
            mBoxAddress = addr.ToString();
            mBoxNumber = box_num.Value.ToString();
            // The && means the channel table is not saved if saving the device row fails.
            if (_mainObj.DB_AddPrjBox(_prjPath, mBoxSn, mBoxName, mBoxAddress, mBoxNumber) &&
                _mainObj.DB_AddSensorInfo(_prjPath, mBoxSn, _channelDt))
            {
                mResult = true;
                Close();
            }
            else
            {
                MessageBox.Show("保存设备失败", "提示", MessageBoxButtons.OK);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            mResult = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ValueChanged handler for box_num is attached after its initial Value of 1 is set, so
        /// building the form triggers no channel update.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.box_name = new TextBox();
            this.box_sn = new TextBox();
            this.box_addr = new TextBox();
            this.box_num = new NumericUpDown();
            this.channel_list = new DataGridView();
            this.busNO = new DataGridViewTextBoxColumn();
            this.sensorGroup = new DataGridViewTextBoxColumn();
            this.btn_confirm = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.box_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channel_list)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "设备名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(20, 56);
            this.label2.Name = "label2";
            this.label2.Text = "设备编号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(20, 92);
            this.label3.Name = "label3";
            this.label3.Text = "设备地址：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Text = "通道路数：";
            // 
            // box_name
            // 
            this.box_name.Location = new Point(105, 20);
            this.box_name.MaxLength = 50;
            this.box_name.Name = "box_name";
            this.box_name.Size = new Size(150, 22);
            this.box_name.TabIndex = 0;
            // 
            // box_sn
            // 
            this.box_sn.Location = new Point(105, 56);
            this.box_sn.MaxLength = 50;
            this.box_sn.Name = "box_sn";
            this.box_sn.Size = new Size(150, 22);
            this.box_sn.TabIndex = 1;
            // 
            // box_addr
            // 
            this.box_addr.Location = new Point(105, 92);
            this.box_addr.MaxLength = 3;
            this.box_addr.Name = "box_addr";
            this.box_addr.Size = new Size(150, 22);
            this.box_addr.TabIndex = 2;
            // 
            // box_num
            // 
            this.box_num.Location = new Point(105, 128);
            this.box_num.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.box_num.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.box_num.Name = "box_num";
            this.box_num.Size = new Size(150, 22);
            this.box_num.TabIndex = 3;
            this.box_num.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.box_num.ValueChanged += new EventHandler(this.box_num_ValueChanged);
            // 
            // channel_list
            // 
            this.channel_list.AllowUserToAddRows = false;
            this.channel_list.AllowUserToDeleteRows = false;
            this.channel_list.AllowUserToResizeRows = false;
            this.channel_list.AutoGenerateColumns = false;
            this.channel_list.BackgroundColor = SystemColors.Control;
            this.channel_list.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.channel_list.Columns.AddRange(new DataGridViewColumn[] {
            this.busNO,
            this.sensorGroup});
            this.channel_list.Location = new Point(275, 20);
            this.channel_list.MultiSelect = false;
            this.channel_list.Name = "channel_list";
            this.channel_list.RowHeadersVisible = false;
            this.channel_list.RowTemplate.Height = 23;
            this.channel_list.Size = new Size(180, 250);
            this.channel_list.TabIndex = 4;
            // 
            // busNO
            // 
            this.busNO.DataPropertyName = "busNO";
            this.busNO.HeaderText = "第几路";
            this.busNO.Name = "busNO";
            this.busNO.ReadOnly = true;
            this.busNO.Width = 80;
            // 
            // sensorGroup
            // 
            this.sensorGroup.DataPropertyName = "sensorGroup";
            this.sensorGroup.HeaderText = "组号";
            this.sensorGroup.MaxInputLength = 2;
            this.sensorGroup.Name = "sensorGroup";
            this.sensorGroup.Width = 80;
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new Point(40, 240);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new Size(81, 26);
            this.btn_confirm.TabIndex = 5;
            this.btn_confirm.Text = "确 定";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(150, 240);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(81, 26);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "取 消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // AddBox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(475, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.box_name);
            this.Controls.Add(this.box_sn);
            this.Controls.Add(this.box_addr);
            this.Controls.Add(this.box_num);
            this.Controls.Add(this.channel_list);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加设备";
            ((System.ComponentModel.ISupportInitialize)(this.box_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channel_list)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

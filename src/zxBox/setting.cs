/*
 * Lets the user pick a serial port, baud rate, timeout and retry count, starting from the values
 * passed in. The constructor lists the ports present now and preselects the passed values. Confirm
 * copies the choices into the public fields and sets mResult; cancel leaves mResult false. The
 * caller reads the fields after the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using DevExpress.XtraEditors;

namespace zxBox
{
    public class Setting : XtraForm
    {
        public string mComName = "";
        public bool mResult = false;
        public int mBaudrate = 9600;
        public int mTimeout = 3000;
        public int mRetry = 3;

        private System.ComponentModel.IContainer components = null;
        private Button btn_confirm;
        private Button btn_cancel;
        private Label label7;
        private Label label1;
        private Label label3;
        private ComboBox com_no;
        private ComboBox com_baudrate;
        private Label label8;
        private Label label9;
        private ComboBox com_retry;
        private ComboBox com_timeout;

        public Setting(string comName, int baudRate, int timeOut, int reTry)
        {
            InitializeComponent();

            this.mResult = false;
            this.mComName = comName;
            this.mBaudrate = baudRate;
            this.mTimeout = timeOut;
            this.mRetry = reTry;

            Setting_Init();
            // Setting Text on these drop-down lists selects the item with that text; a value not
            // in the list leaves nothing selected.
            this.com_baudrate.Text = mBaudrate.ToString();
            this.com_timeout.Text = mTimeout.ToString();
            this.com_retry.Text = mRetry.ToString();
        }

        private void Setting_Init() 
        {
            // i counts only the ports that do not match, so index ends at the match position; for
            // ports COM1, COM3 with COM3 saved, COM1 makes i 1 and COM3 sets index to 1.
            int index = -1, i = 0;
            string[] ports = SerialPort.GetPortNames();

            com_no.Items.Clear();
            foreach (string port in ports)
            {
                com_no.Items.Add(port);
                if (port.Equals(mComName))
                {
                    index = i;
                }
                else
                {
                    i++;
                }
            }
            // With no match, index is still -1, which leaves the box with no selection, so confirm
            // then asks for a port.
            if (com_no.Items.Count > 0)
            {
                com_no.SelectedIndex = index;
            }
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Only the port is checked here. The other three boxes are parsed as selected; a box
            // with no selection (a saved value not in its list) keeps the value passed in.
            if (com_no.SelectedItem == null)
            {
                MessageBox.Show("请选择正确的COM口", "提示", MessageBoxButtons.OK);
                return;
            }

            mComName = com_no.SelectedItem.ToString();
            mBaudrate = int.Parse((com_baudrate.SelectedItem ?? mBaudrate).ToString());
            mTimeout = int.Parse((com_timeout.SelectedItem ?? mTimeout).ToString());
            mRetry = int.Parse((com_retry.SelectedItem ?? mRetry).ToString());
            mResult = true;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // This sets false again even though the constructor already did.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.btn_confirm = new Button();
            this.btn_cancel = new Button();
            this.label7 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.com_no = new ComboBox();
            this.com_baudrate = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.com_retry = new ComboBox();
            this.com_timeout = new ComboBox();
            this.SuspendLayout();
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new Point(128, 150);
            this.btn_confirm.Margin = new Padding(3, 2, 3, 2);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new Size(81, 26);
            this.btn_confirm.TabIndex = 33;
            this.btn_confirm.Text = "确 定";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(238, 150);
            this.btn_cancel.Margin = new Padding(3, 2, 3, 2);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(81, 26);
            this.btn_cancel.TabIndex = 34;
            this.btn_cancel.Text = "取 消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(223, 36);
            this.label7.Name = "label7";
            this.label7.Size = new Size(79, 20);
            this.label7.TabIndex = 31;
            this.label7.Text = "超时时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(34, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 20);
            this.label1.TabIndex = 35;
            this.label1.Text = "串口号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(34, 72);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 20);
            this.label3.TabIndex = 36;
            this.label3.Text = "波特率：";
            // 
            // com_no
            // 
            this.com_no.DropDownHeight = 102;
            this.com_no.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_no.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.com_no.FormattingEnabled = true;
            this.com_no.IntegralHeight = false;
            this.com_no.Location = new Point(105, 36);
            this.com_no.MaxDropDownItems = 6;
            this.com_no.Name = "com_no";
            this.com_no.Size = new Size(87, 25);
            this.com_no.TabIndex = 40;
            // 
            // com_baudrate
            // 
            this.com_baudrate.DropDownHeight = 102;
            this.com_baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_baudrate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.com_baudrate.FormattingEnabled = true;
            this.com_baudrate.IntegralHeight = false;
            this.com_baudrate.Items.AddRange(new object[] {
            "1200",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200"});
            this.com_baudrate.Location = new Point(105, 72);
            this.com_baudrate.MaxDropDownItems = 6;
            this.com_baudrate.Name = "com_baudrate";
            this.com_baudrate.Size = new Size(87, 25);
            this.com_baudrate.TabIndex = 41;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(223, 72);
            this.label8.Name = "label8";
            this.label8.Size = new Size(79, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "重发次数：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new Point(386, 36);
            this.label9.Name = "label9";
            this.label9.Size = new Size(37, 20);
            this.label9.TabIndex = 47;
            this.label9.Text = "毫秒";
            // 
            // com_retry
            // 
            this.com_retry.DropDownHeight = 102;
            this.com_retry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_retry.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.com_retry.FormattingEnabled = true;
            this.com_retry.IntegralHeight = false;
            this.com_retry.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.com_retry.Location = new Point(308, 72);
            this.com_retry.MaxDropDownItems = 6;
            this.com_retry.Name = "com_retry";
            this.com_retry.Size = new Size(68, 25);
            this.com_retry.TabIndex = 48;
            // 
            // com_timeout
            // 
            this.com_timeout.DropDownHeight = 102;
            this.com_timeout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.com_timeout.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.com_timeout.FormattingEnabled = true;
            this.com_timeout.IntegralHeight = false;
            this.com_timeout.Items.AddRange(new object[] {
            "3000",
            "5000",
            "8000",
            "10000",
            "12000",
            "15000"});
            this.com_timeout.Location = new Point(308, 36);
            this.com_timeout.MaxDropDownItems = 6;
            this.com_timeout.Name = "com_timeout";
            this.com_timeout.Size = new Size(68, 25);
            this.com_timeout.TabIndex = 49;
            // 
            // Setting
            // 
            this.AcceptButton = this.btn_confirm;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 210);
            this.Controls.Add(this.com_timeout);
            this.Controls.Add(this.com_retry);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.com_baudrate);
            this.Controls.Add(this.com_no);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "工程设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Dialog that asks for a project name and a parent folder. It reports the project folder as the
 * parent folder combined with the name, leaving mResult, mPrjName and mPrjPath for the caller to
 * read after it closes. Nothing is created on disk here.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace zxBox
{
    public class AddProject : XtraForm
    {
        public string mPrjName = "";
        public string mPrjPath = "";
        public bool mResult = false;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox prj_name;
        private TextBox prj_path;
        private Button btn_browse;
        private Button btn_confirm;
        private Button btn_cancel;

        public AddProject()
        {
            InitializeComponent();
            // The path field starts at the current working directory.
            this.prj_path.Text = Environment.CurrentDirectory;
        }

        //选择工程所在的文件夹
        private void btn_browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择工程路径";
            // The folder browser opens at whatever path is currently typed, and cancelling leaves
            // that text unchanged.
            fbd.SelectedPath = this.prj_path.Text;
            if (fbd.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
            {
                this.prj_path.Text = fbd.SelectedPath.Trim();
            }
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            if (prj_name.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入【工程名称】", "提示", MessageBoxButtons.OK);
                return;
            }
            if (prj_path.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择【工程路径】", "提示", MessageBoxButtons.OK);
                return;
            }

            //工程文件夹以工程名称命名
            mPrjName = prj_name.Text.Trim();
            // A parent of "D:\work" and a name of "bridge" give "D:\work\bridge". Both inputs are
            // trimmed first.
            mPrjPath = Path.Combine(prj_path.Text.Trim(), mPrjName);
            mResult = true;
            Close();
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
        /// AcceptButton is set to btn_confirm, so pressing Enter runs the same validation as
        /// clicking it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.prj_name = new TextBox();
            this.prj_path = new TextBox();
            this.btn_browse = new Button();
            this.btn_confirm = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Text = "工程名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(24, 68);
            this.label2.Name = "label2";
            this.label2.Text = "工程路径：";
            // 
            // prj_name
            // 
            this.prj_name.Location = new Point(110, 30);
            this.prj_name.MaxLength = 50;
            this.prj_name.Name = "prj_name";
            this.prj_name.Size = new Size(240, 22);
            this.prj_name.TabIndex = 0;
            // 
            // prj_path
            // 
            this.prj_path.Location = new Point(110, 68);
            this.prj_path.Name = "prj_path";
            this.prj_path.Size = new Size(240, 22);
            this.prj_path.TabIndex = 1;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new Point(356, 66);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new Size(40, 26);
            this.btn_browse.TabIndex = 2;
            this.btn_browse.Text = "...";
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new EventHandler(this.btn_browse_Click);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Location = new Point(110, 120);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new Size(81, 26);
            this.btn_confirm.TabIndex = 3;
            this.btn_confirm.Text = "确 定";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(220, 120);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(81, 26);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "取 消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // AddProject
            // 
            this.AcceptButton = this.btn_confirm;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.prj_name);
            this.Controls.Add(this.prj_path);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProject";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "创建工程";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

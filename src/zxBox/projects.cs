/*
 * Lists the projects held in the workspace database and lets the user create, open, delete or
 * import one. The zxBox object passed in does every database step. The constructor makes sure the
 * workspace exists and binds its table to the grid, and each change reloads the whole table into
 * DataSource. Opening a project records its use time, stores its path in mPrjPath, sets mResult
 * and closes the form, so the caller reads both fields afterward.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using DevExpress.XtraEditors;

namespace zxBox
{
    public class Projects : XtraForm
    {
        private zxBox _mainObj = null;
        public string mPrjPath = "";
        public bool mResult = false;

        private System.ComponentModel.IContainer components = null;
        private DataGridView project_list;
        private Button btn_create;
        private Button btn_open;
        private Button btn_delete;
        private Button btn_import;
        private DataGridViewTextBoxColumn prjName;
        private DataGridViewTextBoxColumn prjPath;
        private DataGridViewTextBoxColumn prjCreateTime;
        private DataGridViewTextBoxColumn prjUsedTime;

        public Projects(zxBox obj)
        {
            this.InitializeComponent();
            this._mainObj = obj;
            this._mainObj.DB_CreateWorkspace();
            this.project_list.DataSource = this._mainObj.DB_ReadWorkspace();
        }

        private void btn_create_Click(object sender, EventArgs e)
        {
            AddProject dlg = new AddProject();
            dlg.ShowDialog();
            dlg.Dispose();
            // mResult and the name and path are plain fields of the dialog object, so they can
            // still be read after Dispose.
            if (dlg.mResult)
            {
                DataTable dt = (DataTable)project_list.DataSource;
                // The name is matched exactly, case included, against the rows currently bound to
                // the grid.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dlg.mPrjName.Equals(dr["prjName"].ToString()))
                    {
                        MessageBox.Show("【工程名称】重复", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }

                // An existing folder is reused as it is.
                if (!Directory.Exists(dlg.mPrjPath))
                {
                    Directory.CreateDirectory(dlg.mPrjPath);
                }

                // The project database is created only after the workspace row is added; if that
                // second step fails, the row stays and the list is still reloaded.
                if (_mainObj.DB_AddProject(dlg.mPrjName, dlg.mPrjPath))
                {
                    if (!_mainObj.DB_CreateProject(dlg.mPrjPath))
                    {
                        MessageBox.Show("创建工程数据库失败", "提示", MessageBoxButtons.OK);
                    }
                    this.project_list.DataSource = this._mainObj.DB_ReadWorkspace();
                }
                else
                {
                    MessageBox.Show("创建工程失败", "提示", MessageBoxButtons.OK);
                }
            }
        }

        private void openProject()
        {
            if (project_list.CurrentRow != null)
            {
                // The name cell identifies the project for the use-time update, and the path cell
                // becomes the result the caller reads.
                this._mainObj.DB_UpdateProjectUsedTime(project_list.CurrentRow.Cells["prjName"].Value.ToString());
                this.mPrjPath = project_list.CurrentRow.Cells["prjPath"].Value.ToString();
                this.mResult = true;
                Close();
            }
        }

        private void project_list_DoubleClick(object sender, EventArgs e)
        {
            openProject();
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            openProject();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (project_list.CurrentRow == null)
            {
                return;
            }
            string prjName = project_list.CurrentRow.Cells["prjName"].Value.ToString();
            string prjPath = project_list.CurrentRow.Cells["prjPath"].Value.ToString();
            if (System.Windows.Forms.DialogResult.Yes != MessageBox.Show("确定删除工程【" + prjName + "】吗？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                return;

            // The folder is removed recursively only after the workspace row is deleted; if the
            // row deletion fails, the folder is kept.
            if (_mainObj.DB_DeleteProject(prjName))
            {
                if (Directory.Exists(prjPath))
                {
                    Directory.Delete(prjPath, true);
                }
                this.project_list.DataSource = this._mainObj.DB_ReadWorkspace();
            }
            else
            {
                MessageBox.Show("删除工程失败", "提示", MessageBoxButtons.OK);
            }
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            string prjPath = "";
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择工程路径";
            fbd.SelectedPath = Environment.CurrentDirectory;
            if (fbd.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
            {
                prjPath = fbd.SelectedPath.Trim();
                // The project name is the last path segment. For a drive root such as C:\, this
                // segment is empty and the root is not imported.
                string[] tmpList = prjPath.Split('\\', '/');

                // The empty-name test comes first and short-circuits, so DB_AddProject is never
                // called for a root.
                if (tmpList[tmpList.Length - 1].Length > 0 && _mainObj.DB_AddProject(tmpList[tmpList.Length - 1], prjPath))
                {
                    if (!_mainObj.DB_CreateProject(prjPath))
                    {
                        MessageBox.Show("创建工程数据库失败", "提示", MessageBoxButtons.OK);
                    }
                    this.project_list.DataSource = this._mainObj.DB_ReadWorkspace();
                }
                else
                {
                    MessageBox.Show("导入工程失败", "提示", MessageBoxButtons.OK);
                }
            }
            // Reached whether the folder dialog was confirmed or cancelled.
            fbd.Dispose();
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.project_list = new DataGridView();
            this.prjName = new DataGridViewTextBoxColumn();
            this.prjPath = new DataGridViewTextBoxColumn();
            this.prjCreateTime = new DataGridViewTextBoxColumn();
            this.prjUsedTime = new DataGridViewTextBoxColumn();
            this.btn_create = new Button();
            this.btn_open = new Button();
            this.btn_delete = new Button();
            this.btn_import = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.project_list)).BeginInit();
            this.SuspendLayout();
            // 
            // project_list
            // 
            this.project_list.AllowUserToAddRows = false;
            this.project_list.AllowUserToResizeRows = false;
            this.project_list.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.project_list.BackgroundColor = SystemColors.Control;
            this.project_list.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.project_list.Columns.AddRange(new DataGridViewColumn[] {
            this.prjName,
            this.prjPath,
            this.prjCreateTime,
            this.prjUsedTime});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(32, 31, 53);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.project_list.DefaultCellStyle = dataGridViewCellStyle1;
            this.project_list.GridColor = SystemColors.ActiveCaption;
            this.project_list.Location = new Point(0, 0);
            this.project_list.MultiSelect = false;
            this.project_list.Name = "project_list";
            this.project_list.ReadOnly = true;
            this.project_list.RowHeadersVisible = false;
            this.project_list.RowTemplate.Height = 23;
            this.project_list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.project_list.Size = new Size(764, 377);
            this.project_list.TabIndex = 2;
            this.project_list.TabStop = false;
            this.project_list.DoubleClick += new EventHandler(this.project_list_DoubleClick);
            // 
            // prjName
            // 
            this.prjName.DataPropertyName = "prjName";
            this.prjName.FillWeight = 101.0253F;
            this.prjName.HeaderText = "工程名称";
            this.prjName.Name = "prjName";
            this.prjName.ReadOnly = true;
            this.prjName.Width = 120;
            // 
            // prjPath
            // 
            this.prjPath.DataPropertyName = "prjPath";
            this.prjPath.FillWeight = 73.46478F;
            this.prjPath.HeaderText = "路径";
            this.prjPath.Name = "prjPath";
            this.prjPath.ReadOnly = true;
            this.prjPath.Width = 360;
            // 
            // prjCreateTime
            // 
            this.prjCreateTime.DataPropertyName = "prjCreateTime";
            this.prjCreateTime.HeaderText = "创建时间";
            this.prjCreateTime.Name = "prjCreateTime";
            this.prjCreateTime.ReadOnly = true;
            this.prjCreateTime.Width = 140;
            // 
            // prjUsedTime
            // 
            this.prjUsedTime.DataPropertyName = "prjUsedTime";
            this.prjUsedTime.FillWeight = 69.99751F;
            this.prjUsedTime.HeaderText = "最近使用时间";
            this.prjUsedTime.Name = "prjUsedTime";
            this.prjUsedTime.ReadOnly = true;
            this.prjUsedTime.Width = 140;
            // 
            // btn_create
            // 
            this.btn_create.Location = new Point(330, 382);
            this.btn_create.Margin = new Padding(3, 2, 3, 2);
            this.btn_create.Name = "btn_create";
            this.btn_create.Size = new Size(81, 37);
            this.btn_create.TabIndex = 34;
            this.btn_create.Text = "创 建";
            this.btn_create.UseVisualStyleBackColor = true;
            this.btn_create.Click += new EventHandler(this.btn_create_Click);
            // 
            // btn_open
            // 
            this.btn_open.Location = new Point(438, 382);
            this.btn_open.Margin = new Padding(3, 2, 3, 2);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new Size(81, 37);
            this.btn_open.TabIndex = 35;
            this.btn_open.Text = "打 开";
            this.btn_open.UseVisualStyleBackColor = true;
            this.btn_open.Click += new EventHandler(this.btn_open_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new Point(546, 382);
            this.btn_delete.Margin = new Padding(3, 2, 3, 2);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new Size(81, 37);
            this.btn_delete.TabIndex = 36;
            this.btn_delete.Text = "删 除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            // 
            // btn_import
            // 
            this.btn_import.Location = new Point(654, 382);
            this.btn_import.Margin = new Padding(3, 2, 3, 2);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new Size(81, 37);
            this.btn_import.TabIndex = 37;
            this.btn_import.Text = "导 入";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new EventHandler(this.btn_import_Click);
            // 
            // Projects
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(765, 421);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_open);
            this.Controls.Add(this.btn_create);
            this.Controls.Add(this.project_list);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Projects";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "工程列表";
            ((System.ComponentModel.ISupportInitialize)(this.project_list)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

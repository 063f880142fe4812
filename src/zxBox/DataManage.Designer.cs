namespace zxBox
{
    partial class DataManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.box_list = new System.Windows.Forms.ComboBox();
            this.sensor_list = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.datetime_start = new DevExpress.XtraEditors.TimeEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.datetime_end = new DevExpress.XtraEditors.TimeEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.data_list = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boxSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorF0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_select = new System.Windows.Forms.Button();
            this.btn_export = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.datetime_start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datetime_end.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.data_list)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(11, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 41;
            this.label1.Text = "振弦箱子：";
            // 
            // box_list
            // 
            this.box_list.DropDownHeight = 102;
            this.box_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.box_list.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.box_list.FormattingEnabled = true;
            this.box_list.IntegralHeight = false;
            this.box_list.Location = new System.Drawing.Point(94, 19);
            this.box_list.MaxDropDownItems = 6;
            this.box_list.Name = "box_list";
            this.box_list.Size = new System.Drawing.Size(129, 25);
            this.box_list.TabIndex = 42;
            this.box_list.SelectedIndexChanged += new System.EventHandler(this.box_list_SelectedIndexChanged);
            // 
            // sensor_list
            // 
            this.sensor_list.DropDownHeight = 102;
            this.sensor_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensor_list.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sensor_list.FormattingEnabled = true;
            this.sensor_list.IntegralHeight = false;
            this.sensor_list.Location = new System.Drawing.Point(309, 19);
            this.sensor_list.MaxDropDownItems = 6;
            this.sensor_list.Name = "sensor_list";
            this.sensor_list.Size = new System.Drawing.Size(89, 25);
            this.sensor_list.TabIndex = 44;
            this.sensor_list.SelectedIndexChanged += new System.EventHandler(this.sensor_list_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(240, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 43;
            this.label2.Text = "传感器：";
            // 
            // datetime_start
            // 
            this.datetime_start.EditValue = new System.DateTime(2017, 7, 6, 0, 0, 0, 0);
            this.datetime_start.Location = new System.Drawing.Point(511, 20);
            this.datetime_start.Name = "datetime_start";
            this.datetime_start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.datetime_start.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.datetime_start.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.datetime_start.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.datetime_start.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.datetime_start.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            this.datetime_start.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.datetime_start.Size = new System.Drawing.Size(126, 20);
            this.datetime_start.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(440, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 46;
            this.label3.Text = "时间段：";
            // 
            // datetime_end
            // 
            this.datetime_end.EditValue = new System.DateTime(2017, 7, 6, 0, 0, 0, 0);
            this.datetime_end.Location = new System.Drawing.Point(662, 20);
            this.datetime_end.Name = "datetime_end";
            this.datetime_end.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.datetime_end.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.datetime_end.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.datetime_end.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.datetime_end.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.datetime_end.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            this.datetime_end.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.datetime_end.Size = new System.Drawing.Size(126, 20);
            this.datetime_end.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(640, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 20);
            this.label4.TabIndex = 48;
            this.label4.Text = "~";
            // 
            // data_list
            // 
            this.data_list.AllowUserToAddRows = false;
            this.data_list.AllowUserToResizeRows = false;
            this.data_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.data_list.BackgroundColor = System.Drawing.SystemColors.Control;
            this.data_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.data_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.sensorSN,
            this.boxSN,
            this.sensorTemp,
            this.sensorF0,
            this.sensorF,
            this.sensorM,
            this.sensorW,
            this.sensorK,
            this.sensorA,
            this.sensorB,
            this.sensorC,
            this.time});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_list.DefaultCellStyle = dataGridViewCellStyle1;
            this.data_list.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.data_list.Location = new System.Drawing.Point(1, 63);
            this.data_list.MultiSelect = false;
            this.data_list.Name = "data_list";
            this.data_list.ReadOnly = true;
            this.data_list.RowHeadersVisible = false;
            this.data_list.RowTemplate.Height = 23;
            this.data_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.data_list.Size = new System.Drawing.Size(860, 397);
            this.data_list.TabIndex = 49;
            this.data_list.TabStop = false;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // sensorSN
            // 
            this.sensorSN.DataPropertyName = "sensorSN";
            this.sensorSN.FillWeight = 101.0253F;
            this.sensorSN.HeaderText = "编号";
            this.sensorSN.Name = "sensorSN";
            this.sensorSN.ReadOnly = true;
            this.sensorSN.Width = 60;
            // 
            // boxSN
            // 
            this.boxSN.DataPropertyName = "boxSN";
            this.boxSN.FillWeight = 73.46478F;
            this.boxSN.HeaderText = "盒子编号";
            this.boxSN.Name = "boxSN";
            this.boxSN.ReadOnly = true;
            this.boxSN.Visible = false;
            this.boxSN.Width = 60;
            // 
            // sensorTemp
            // 
            this.sensorTemp.DataPropertyName = "sensorTemp";
            this.sensorTemp.HeaderText = "温度";
            this.sensorTemp.Name = "sensorTemp";
            this.sensorTemp.ReadOnly = true;
            this.sensorTemp.Width = 60;
            // 
            // sensorF0
            // 
            this.sensorF0.DataPropertyName = "sensorF0";
            this.sensorF0.FillWeight = 69.99751F;
            this.sensorF0.HeaderText = "初频";
            this.sensorF0.Name = "sensorF0";
            this.sensorF0.ReadOnly = true;
            this.sensorF0.Width = 70;
            // 
            // sensorF
            // 
            this.sensorF.DataPropertyName = "sensorF";
            this.sensorF.HeaderText = "频率";
            this.sensorF.Name = "sensorF";
            this.sensorF.ReadOnly = true;
            this.sensorF.Width = 70;
            // 
            // sensorM
            // 
            this.sensorM.DataPropertyName = "sensorM";
            this.sensorM.HeaderText = "频模";
            this.sensorM.Name = "sensorM";
            this.sensorM.ReadOnly = true;
            this.sensorM.Width = 70;
            // 
            // sensorW
            // 
            this.sensorW.DataPropertyName = "sensorW";
            this.sensorW.HeaderText = "物理量";
            this.sensorW.Name = "sensorW";
            this.sensorW.ReadOnly = true;
            this.sensorW.Width = 70;
            // 
            // sensorK
            // 
            this.sensorK.DataPropertyName = "sensorK";
            this.sensorK.HeaderText = "K值";
            this.sensorK.Name = "sensorK";
            this.sensorK.ReadOnly = true;
            this.sensorK.Width = 80;
            // 
            // sensorA
            // 
            this.sensorA.DataPropertyName = "sensorA";
            this.sensorA.HeaderText = "A值";
            this.sensorA.Name = "sensorA";
            this.sensorA.ReadOnly = true;
            this.sensorA.Width = 80;
            // 
            // sensorB
            // 
            this.sensorB.DataPropertyName = "sensorB";
            this.sensorB.HeaderText = "B值";
            this.sensorB.Name = "sensorB";
            this.sensorB.ReadOnly = true;
            this.sensorB.Width = 80;
            // 
            // sensorC
            // 
            this.sensorC.DataPropertyName = "sensorC";
            this.sensorC.HeaderText = "C值";
            this.sensorC.Name = "sensorC";
            this.sensorC.ReadOnly = true;
            this.sensorC.Width = 80;
            // 
            // time
            // 
            this.time.DataPropertyName = "time";
            this.time.HeaderText = "时间";
            this.time.Name = "time";
            this.time.ReadOnly = true;
            this.time.Width = 135;
            // 
            // btn_select
            // 
            this.btn_select.Location = new System.Drawing.Point(793, 14);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(65, 32);
            this.btn_select.TabIndex = 50;
            this.btn_select.Text = "查询";
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // btn_export
            // 
            this.btn_export.Location = new System.Drawing.Point(867, 372);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(53, 32);
            this.btn_export.TabIndex = 51;
            this.btn_export.Text = "导出";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(867, 417);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(53, 32);
            this.btn_delete.TabIndex = 52;
            this.btn_delete.Text = "删除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // DataManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 461);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_select);
            this.Controls.Add(this.data_list);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.datetime_end);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.datetime_start);
            this.Controls.Add(this.sensor_list);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.box_list);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据管理";
            ((System.ComponentModel.ISupportInitialize)(this.datetime_start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datetime_end.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.data_list)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox box_list;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox sensor_list;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TimeEdit datetime_start;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TimeEdit datetime_end;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView data_list;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorF0;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorF;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorM;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorW;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorK;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorA;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorC;
        private System.Windows.Forms.DataGridViewTextBoxColumn time;
        private System.Windows.Forms.Button btn_select;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.Button btn_delete;
    }
}

namespace zxBox
{
    partial class zxBox
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zxBox));
            this.timerCheckVer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_save_all_f0 = new System.Windows.Forms.Button();
            this.btn_read_all = new System.Windows.Forms.Button();
            this.box_list = new System.Windows.Forms.DataGridView();
            this.boxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boxSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boxAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boxNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_save_f0 = new System.Windows.Forms.Button();
            this.btn_clear_data = new System.Windows.Forms.Button();
            this.btn_save_data = new System.Windows.Forms.Button();
            this.btn_read_single = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.sensor_list = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorBoxSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.busNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorF0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensorC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.box_list_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.box_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.box_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_data = new System.Windows.Forms.Button();
            this.btn_add_box = new System.Windows.Forms.Button();
            this.btn_folder = new System.Windows.Forms.Button();
            this.btn_setting = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.box_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensor_list)).BeginInit();
            this.box_list_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerCheckVer
            // 
            this.timerCheckVer.Interval = 10000;
            this.timerCheckVer.Tick += new System.EventHandler(this.timerCheckVer_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(1, 65);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btn_save_all_f0);
            this.splitContainer1.Panel1.Controls.Add(this.btn_read_all);
            this.splitContainer1.Panel1.Controls.Add(this.box_list);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_save_f0);
            this.splitContainer1.Panel2.Controls.Add(this.btn_clear_data);
            this.splitContainer1.Panel2.Controls.Add(this.btn_save_data);
            this.splitContainer1.Panel2.Controls.Add(this.btn_read_single);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.sensor_list);
            this.splitContainer1.Size = new System.Drawing.Size(1032, 594);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 37);
            this.label1.TabIndex = 5;
            this.label1.Text = "振弦箱子";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_save_all_f0
            // 
            this.btn_save_all_f0.AutoSize = true;
            this.btn_save_all_f0.Image = global::zxBox.Properties.Resources.save;
            this.btn_save_all_f0.Location = new System.Drawing.Point(180, 3);
            this.btn_save_all_f0.Name = "btn_save_all_f0";
            this.btn_save_all_f0.Size = new System.Drawing.Size(85, 38);
            this.btn_save_all_f0.TabIndex = 4;
            this.btn_save_all_f0.Text = "存初频";
            this.btn_save_all_f0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_save_all_f0.UseVisualStyleBackColor = true;
            this.btn_save_all_f0.Visible = false;
            this.btn_save_all_f0.Click += new System.EventHandler(this.btn_save_all_f0_Click);
            // 
            // btn_read_all
            // 
            this.btn_read_all.AutoSize = true;
            this.btn_read_all.Image = global::zxBox.Properties.Resources.measure;
            this.btn_read_all.Location = new System.Drawing.Point(101, 3);
            this.btn_read_all.Name = "btn_read_all";
            this.btn_read_all.Size = new System.Drawing.Size(73, 38);
            this.btn_read_all.TabIndex = 3;
            this.btn_read_all.Text = "读取";
            this.btn_read_all.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_read_all.UseVisualStyleBackColor = true;
            this.btn_read_all.Visible = false;
            this.btn_read_all.Click += new System.EventHandler(this.btn_read_all_Click);
            // 
            // box_list
            // 
            this.box_list.AllowUserToAddRows = false;
            this.box_list.AllowUserToResizeRows = false;
            this.box_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.box_list.BackgroundColor = System.Drawing.SystemColors.Control;
            this.box_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.box_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.boxID,
            this.boxName,
            this.boxSN,
            this.boxAddress,
            this.boxNumber});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.box_list.DefaultCellStyle = dataGridViewCellStyle1;
            this.box_list.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.box_list.Location = new System.Drawing.Point(0, 44);
            this.box_list.MultiSelect = false;
            this.box_list.Name = "box_list";
            this.box_list.ReadOnly = true;
            this.box_list.RowHeadersVisible = false;
            this.box_list.RowTemplate.Height = 23;
            this.box_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.box_list.Size = new System.Drawing.Size(265, 549);
            this.box_list.TabIndex = 1;
            this.box_list.TabStop = false;
            this.box_list.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.box_list_CellMouseDown);
            this.box_list.SelectionChanged += new System.EventHandler(this.box_list_SelectionChanged);
            // 
            // boxID
            // 
            this.boxID.DataPropertyName = "boxID";
            this.boxID.FillWeight = 138.3392F;
            this.boxID.HeaderText = "ID";
            this.boxID.MaxInputLength = 16;
            this.boxID.Name = "boxID";
            this.boxID.ReadOnly = true;
            this.boxID.Visible = false;
            this.boxID.Width = 5;
            // 
            // boxName
            // 
            this.boxName.DataPropertyName = "boxName";
            this.boxName.FillWeight = 101.0253F;
            this.boxName.HeaderText = "名称";
            this.boxName.Name = "boxName";
            this.boxName.ReadOnly = true;
            // 
            // boxSN
            // 
            this.boxSN.DataPropertyName = "boxSN";
            this.boxSN.FillWeight = 73.46478F;
            this.boxSN.HeaderText = "编号";
            this.boxSN.Name = "boxSN";
            this.boxSN.ReadOnly = true;
            this.boxSN.Width = 80;
            // 
            // boxAddress
            // 
            this.boxAddress.DataPropertyName = "boxAddress";
            this.boxAddress.HeaderText = "地址";
            this.boxAddress.Name = "boxAddress";
            this.boxAddress.ReadOnly = true;
            this.boxAddress.Width = 40;
            // 
            // boxNumber
            // 
            this.boxNumber.DataPropertyName = "boxNumber";
            this.boxNumber.FillWeight = 69.99751F;
            this.boxNumber.HeaderText = "路数";
            this.boxNumber.Name = "boxNumber";
            this.boxNumber.ReadOnly = true;
            this.boxNumber.Width = 40;
            // 
            // btn_save_f0
            // 
            this.btn_save_f0.AutoSize = true;
            this.btn_save_f0.Image = global::zxBox.Properties.Resources.save;
            this.btn_save_f0.Location = new System.Drawing.Point(671, 3);
            this.btn_save_f0.Name = "btn_save_f0";
            this.btn_save_f0.Size = new System.Drawing.Size(85, 38);
            this.btn_save_f0.TabIndex = 7;
            this.btn_save_f0.Text = "存初频";
            this.btn_save_f0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_save_f0.UseVisualStyleBackColor = true;
            this.btn_save_f0.Visible = false;
            this.btn_save_f0.Click += new System.EventHandler(this.btn_save_f0_Click);
            // 
            // btn_clear_data
            // 
            this.btn_clear_data.AutoSize = true;
            this.btn_clear_data.Image = global::zxBox.Properties.Resources.clear;
            this.btn_clear_data.Location = new System.Drawing.Point(590, 3);
            this.btn_clear_data.Name = "btn_clear_data";
            this.btn_clear_data.Size = new System.Drawing.Size(73, 38);
            this.btn_clear_data.TabIndex = 6;
            this.btn_clear_data.Text = "清空";
            this.btn_clear_data.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_clear_data.UseVisualStyleBackColor = true;
            this.btn_clear_data.Visible = false;
            this.btn_clear_data.Click += new System.EventHandler(this.btn_clear_data_Click);
            // 
            // btn_save_data
            // 
            this.btn_save_data.AutoSize = true;
            this.btn_save_data.Image = global::zxBox.Properties.Resources.save;
            this.btn_save_data.Location = new System.Drawing.Point(509, 3);
            this.btn_save_data.Name = "btn_save_data";
            this.btn_save_data.Size = new System.Drawing.Size(73, 38);
            this.btn_save_data.TabIndex = 5;
            this.btn_save_data.Text = "保存";
            this.btn_save_data.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_save_data.UseVisualStyleBackColor = true;
            this.btn_save_data.Visible = false;
            this.btn_save_data.Click += new System.EventHandler(this.btn_save_data_Click);
            // 
            // btn_read_single
            // 
            this.btn_read_single.AutoSize = true;
            this.btn_read_single.Image = global::zxBox.Properties.Resources.measure;
            this.btn_read_single.Location = new System.Drawing.Point(428, 3);
            this.btn_read_single.Name = "btn_read_single";
            this.btn_read_single.Size = new System.Drawing.Size(73, 38);
            this.btn_read_single.TabIndex = 4;
            this.btn_read_single.Text = "读取";
            this.btn_read_single.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_read_single.UseVisualStyleBackColor = true;
            this.btn_read_single.Visible = false;
            this.btn_read_single.Click += new System.EventHandler(this.btn_read_single_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 37);
            this.label2.TabIndex = 3;
            this.label2.Text = "数据列表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sensor_list
            // 
            this.sensor_list.AllowUserToAddRows = false;
            this.sensor_list.AllowUserToResizeRows = false;
            this.sensor_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sensor_list.BackgroundColor = System.Drawing.SystemColors.Control;
            this.sensor_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.sensor_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.sensorUnit,
            this.sensorState,
            this.sensorBoxSN,
            this.busNO,
            this.sensorGroup,
            this.sensorSN,
            this.sensorTemp,
            this.sensorF0,
            this.sensorF,
            this.sensorM,
            this.sensorW,
            this.sensorTime,
            this.sensorK,
            this.sensorA,
            this.sensorB,
            this.sensorC});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sensor_list.DefaultCellStyle = dataGridViewCellStyle2;
            this.sensor_list.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.sensor_list.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.sensor_list.Location = new System.Drawing.Point(0, 44);
            this.sensor_list.MultiSelect = false;
            this.sensor_list.Name = "sensor_list";
            this.sensor_list.ReadOnly = true;
            this.sensor_list.RowHeadersVisible = false;
            this.sensor_list.RowTemplate.Height = 23;
            this.sensor_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sensor_list.Size = new System.Drawing.Size(761, 549);
            this.sensor_list.TabIndex = 2;
            this.sensor_list.TabStop = false;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // sensorUnit
            // 
            this.sensorUnit.DataPropertyName = "sensorUnit";
            this.sensorUnit.HeaderText = "单位";
            this.sensorUnit.Name = "sensorUnit";
            this.sensorUnit.ReadOnly = true;
            this.sensorUnit.Visible = false;
            // 
            // sensorState
            // 
            this.sensorState.DataPropertyName = "sensorState";
            dataGridViewCellStyle3.NullValue = "连接";
            this.sensorState.DefaultCellStyle = dataGridViewCellStyle3;
            this.sensorState.FillWeight = 48.53013F;
            this.sensorState.HeaderText = "状态";
            this.sensorState.Name = "sensorState";
            this.sensorState.ReadOnly = true;
            this.sensorState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sensorState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sensorState.Width = 60;
            // 
            // sensorBoxSN
            // 
            this.sensorBoxSN.DataPropertyName = "boxSN";
            this.sensorBoxSN.HeaderText = "盒子编号";
            this.sensorBoxSN.Name = "sensorBoxSN";
            this.sensorBoxSN.ReadOnly = true;
            this.sensorBoxSN.Visible = false;
            // 
            // busNO
            // 
            this.busNO.DataPropertyName = "busNO";
            this.busNO.FillWeight = 138.3392F;
            this.busNO.HeaderText = "第几路";
            this.busNO.MaxInputLength = 16;
            this.busNO.Name = "busNO";
            this.busNO.ReadOnly = true;
            this.busNO.Width = 50;
            // 
            // sensorGroup
            // 
            this.sensorGroup.DataPropertyName = "sensorGroup";
            this.sensorGroup.HeaderText = "组号";
            this.sensorGroup.MaxInputLength = 2;
            this.sensorGroup.Name = "sensorGroup";
            this.sensorGroup.ReadOnly = true;
            this.sensorGroup.Width = 40;
            // 
            // sensorSN
            // 
            this.sensorSN.DataPropertyName = "sensorSN";
            this.sensorSN.FillWeight = 73.46478F;
            this.sensorSN.HeaderText = "编号";
            this.sensorSN.Name = "sensorSN";
            this.sensorSN.ReadOnly = true;
            this.sensorSN.Width = 60;
            // 
            // sensorTemp
            // 
            this.sensorTemp.DataPropertyName = "sensorTemp";
            this.sensorTemp.HeaderText = "温度(℃)";
            this.sensorTemp.Name = "sensorTemp";
            this.sensorTemp.ReadOnly = true;
            this.sensorTemp.Width = 60;
            // 
            // sensorF0
            // 
            this.sensorF0.DataPropertyName = "sensorF0";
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
            // sensorTime
            // 
            this.sensorTime.DataPropertyName = "sensorTime";
            this.sensorTime.HeaderText = "采集时间";
            this.sensorTime.Name = "sensorTime";
            this.sensorTime.ReadOnly = true;
            this.sensorTime.Width = 140;
            // 
            // sensorK
            // 
            this.sensorK.DataPropertyName = "sensorK";
            this.sensorK.FillWeight = 69.99751F;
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
            // serialPort1
            // 
            this.serialPort1.Parity = System.IO.Ports.Parity.Odd;
            this.serialPort1.ReadBufferSize = 512;
            this.serialPort1.ReadTimeout = 50;
            this.serialPort1.WriteBufferSize = 512;
            this.serialPort1.WriteTimeout = 50;
            // 
            // box_list_menu
            // 
            this.box_list_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.box_edit,
            this.box_delete});
            this.box_list_menu.Name = "gw_list_menu";
            this.box_list_menu.Size = new System.Drawing.Size(125, 48);
            // 
            // box_edit
            // 
            this.box_edit.Image = global::zxBox.Properties.Resources.modify;
            this.box_edit.Name = "box_edit";
            this.box_edit.Size = new System.Drawing.Size(124, 22);
            this.box_edit.Text = "编辑设备";
            this.box_edit.Click += new System.EventHandler(this.box_edit_Click);
            // 
            // box_delete
            // 
            this.box_delete.Image = ((System.Drawing.Image)(resources.GetObject("box_delete.Image")));
            this.box_delete.Name = "box_delete";
            this.box_delete.Size = new System.Drawing.Size(124, 22);
            this.box_delete.Text = "删除设备";
            this.box_delete.Click += new System.EventHandler(this.box_delete_Click);
            // 
            // btn_data
            // 
            this.btn_data.BackColor = System.Drawing.Color.Transparent;
            this.btn_data.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_data.Enabled = false;
            this.btn_data.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_data.FlatAppearance.BorderSize = 0;
            this.btn_data.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn_data.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btn_data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_data.Image = global::zxBox.Properties.Resources.data;
            this.btn_data.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_data.Location = new System.Drawing.Point(206, 2);
            this.btn_data.Name = "btn_data";
            this.btn_data.Size = new System.Drawing.Size(59, 60);
            this.btn_data.TabIndex = 24;
            this.btn_data.Text = "数据";
            this.btn_data.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_data.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_data.UseVisualStyleBackColor = false;
            this.btn_data.Click += new System.EventHandler(this.btn_data_Click);
            // 
            // btn_add_box
            // 
            this.btn_add_box.BackColor = System.Drawing.Color.Transparent;
            this.btn_add_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_add_box.Enabled = false;
            this.btn_add_box.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_add_box.FlatAppearance.BorderSize = 0;
            this.btn_add_box.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn_add_box.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btn_add_box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add_box.Image = global::zxBox.Properties.Resources.add;
            this.btn_add_box.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_add_box.Location = new System.Drawing.Point(138, 2);
            this.btn_add_box.Name = "btn_add_box";
            this.btn_add_box.Size = new System.Drawing.Size(59, 60);
            this.btn_add_box.TabIndex = 22;
            this.btn_add_box.Text = "添加";
            this.btn_add_box.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_add_box.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_add_box.UseVisualStyleBackColor = false;
            this.btn_add_box.Click += new System.EventHandler(this.btn_add_box_Click);
            // 
            // btn_folder
            // 
            this.btn_folder.BackColor = System.Drawing.Color.Transparent;
            this.btn_folder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_folder.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_folder.FlatAppearance.BorderSize = 0;
            this.btn_folder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn_folder.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btn_folder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_folder.Image = global::zxBox.Properties.Resources.folder;
            this.btn_folder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_folder.Location = new System.Drawing.Point(2, 2);
            this.btn_folder.Name = "btn_folder";
            this.btn_folder.Size = new System.Drawing.Size(59, 60);
            this.btn_folder.TabIndex = 23;
            this.btn_folder.Text = "工程";
            this.btn_folder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_folder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_folder.UseVisualStyleBackColor = false;
            this.btn_folder.Click += new System.EventHandler(this.btn_folder_Click);
            // 
            // btn_setting
            // 
            this.btn_setting.BackColor = System.Drawing.Color.Transparent;
            this.btn_setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_setting.Enabled = false;
            this.btn_setting.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_setting.FlatAppearance.BorderSize = 0;
            this.btn_setting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn_setting.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.btn_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setting.Image = global::zxBox.Properties.Resources.setting;
            this.btn_setting.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_setting.Location = new System.Drawing.Point(70, 2);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(59, 60);
            this.btn_setting.TabIndex = 20;
            this.btn_setting.Text = "设置";
            this.btn_setting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_setting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_setting.UseVisualStyleBackColor = false;
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // zxBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 661);
            this.Controls.Add(this.btn_data);
            this.Controls.Add(this.btn_add_box);
            this.Controls.Add(this.btn_folder);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btn_setting);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1050, 700);
            this.Name = "zxBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.zxBox_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.box_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensor_list)).EndInit();
            this.box_list_menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timerCheckVer;
        private System.Windows.Forms.Button btn_setting;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView box_list;
        private System.Windows.Forms.DataGridView sensor_list;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_folder;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button btn_add_box;
        private System.Windows.Forms.ContextMenuStrip box_list_menu;
        private System.Windows.Forms.ToolStripMenuItem box_delete;
        private System.Windows.Forms.Button btn_read_single;
        private System.Windows.Forms.Button btn_read_all;
        private System.Windows.Forms.Button btn_save_data;
        private System.Windows.Forms.Button btn_clear_data;
        private System.Windows.Forms.Button btn_save_all_f0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_save_f0;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxNumber;
        private System.Windows.Forms.Button btn_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorState;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorBoxSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn busNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorF0;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorF;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorM;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorW;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorK;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorA;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorC;
        private System.Windows.Forms.ToolStripMenuItem box_edit;
    }
}

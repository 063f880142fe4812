namespace zxBox
{
    partial class WaitDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_gif = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_gif
            // 
            this.label_gif.BackColor = System.Drawing.Color.Transparent;
            this.label_gif.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.label_gif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_gif.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label_gif.Image = global::zxBox.Properties.Resources.waiting;
            this.label_gif.Location = new System.Drawing.Point(0, 0);
            this.label_gif.Margin = new System.Windows.Forms.Padding(0);
            this.label_gif.Name = "label_gif";
            this.label_gif.Size = new System.Drawing.Size(98, 98);
            this.label_gif.TabIndex = 2;
            this.label_gif.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitDlg
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(98, 98);
            this.ControlBox = false;
            this.Controls.Add(this.label_gif);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.WaitDlg_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label_gif;
    }
}

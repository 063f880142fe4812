/*
 * Shows a license dialog that pairs a machine code, taken from the disk drive model, with a key
 * the user types. On open it reads a background image name and the last accepted key from
 * login.ini in the working directory. The button derives the expected key from the machine code
 * and compares it with the typed key. A match saves the key if it changed, sets mResult to true
 * and closes the form, so the caller reads mResult after the form closes.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using dravoBex;
using DevExpress.XtraEditors;

namespace zxBox
{
    public class Login : XtraForm
    {
        const string INI_FILE_NAME = "login.ini";
        const string INI_SECTION = "LOGIN";
        const string PIC_NAME_KEY = "PicName";
        const string LICENSE_KEY = "License";
        /// <summary>
        /// Holds the key read at start-up; it prefills the key box and lets a login skip rewriting
        /// an unchanged key.
        /// </summary>
        private string _oldLicense = "";
        private Profiles iniProfiles = new Profiles();
        /// <summary>
        /// Being static, this is taken once, before the class is first used, so later changes of
        /// working directory do not move where login.ini and the image are looked up.
        /// </summary>
        private static string _runDir = Environment.CurrentDirectory + "\\";
        public bool mResult = false;

        private System.ComponentModel.IContainer components = null;
        private TextBox pc_code;
        private TextBox key_code;
        private Label label2;
        private Label label1;
        private Button btn_login;

        public Login()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();    
            InitializeComponent();

            string iniFileName = iniProfiles.Profile_ReadStringValue(INI_SECTION, PIC_NAME_KEY, _runDir + INI_FILE_NAME);
            _oldLicense = iniProfiles.Profile_ReadStringValue(INI_SECTION, LICENSE_KEY, _runDir + INI_FILE_NAME);

            // If PicName is missing, iniFileName is "" and the test is on the directory path
            // itself, for which File.Exists returns false, so no image is set.
            if (File.Exists(_runDir + iniFileName))
            {
                this.BackgroundImageLayoutStore = ImageLayout.Stretch;
                // The whole file is read into memory first, so the image is decoded from bytes
                // rather than from an open file.
                this.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(_runDir + iniFileName)));
            }

            pc_code.Text = getDiskID();
            key_code.Text = _oldLicense;
        }

        private string getDiskID()
        {
            try
            {
                String HDId = "";
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Each drive overwrites HDId, so with several drives the machine code is the
                    // Model of the last one enumerated; any WMI exception gives "unknow".
                    HDId = (string)mo.Properties["Model"].Value;
                }
                moc = null;
                mc = null;

                return HDId;
            }
            catch
            {
                return "unknow";
            }
        }

        private string calcMd5(string strText)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(strText));
            // Yields the 16-byte hash as 32 lowercase hex characters with the dashes removed.
            return BitConverter.ToString(hash).ToLower().Replace("-", "");
        }

        private string strReverse(string str)
        {
            char[] chars = str.ToCharArray();
            Array.Reverse(chars);
            string newString = new string(chars);

            return newString;
        }

        private void btn_login_Click(object sender, EventArgs e)
        {            
            // Positions into the 32-character hex hash; the largest, 30, stays within it.
            int[] aa = { 0, 3, 9, 12, 20, 25, 28, 30 };

            // Reverse the machine code, hash it, take the eight characters at the positions above
            // and uppercase them; the comparison below is exact and case-sensitive.
            string strkey = calcMd5(strReverse(pc_code.Text));
            byte[] tmpByte = System.Text.Encoding.Default.GetBytes(strkey);
            byte[] key = new byte[8];
            for (int i = 0; i < key.Length; i++)
            {
                key[i] = tmpByte[aa[i]];
            }

            string strTmpKey = System.Text.Encoding.Default.GetString(key).ToUpper();
            if (strTmpKey.Equals(key_code.Text))
            {
                // The INI file is written only when the accepted key differs from the one loaded.
                if (!_oldLicense.Equals(key_code.Text))
                {
                    iniProfiles.Profile_WriteStringValue(INI_SECTION, LICENSE_KEY, key_code.Text, _runDir + INI_FILE_NAME);
                }
                mResult = true;
                Close();
            }
            else
            {
                // On a mismatch the form stays open and mResult stays false.
                MessageBox.Show("【授权码】错误", "提示", MessageBoxButtons.OK);
                return;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.pc_code = new TextBox();
            this.key_code = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btn_login = new Button();
            this.SuspendLayout();
            // 
            // pc_code
            // 
            this.pc_code.Location = new Point(559, 384);
            this.pc_code.MaxLength = 300;
            this.pc_code.Name = "pc_code";
            this.pc_code.ReadOnly = true;
            this.pc_code.Size = new Size(212, 22);
            this.pc_code.TabIndex = 43;
            // 
            // key_code
            // 
            this.key_code.Location = new Point(559, 421);
            this.key_code.MaxLength = 50;
            this.key_code.Name = "key_code";
            this.key_code.Size = new Size(132, 22);
            this.key_code.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(491, 385);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 19);
            this.label2.TabIndex = 41;
            this.label2.Text = "机器码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(491, 422);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 19);
            this.label1.TabIndex = 40;
            this.label1.Text = "授权码：";
            // 
            // btn_login
            // 
            this.btn_login.Location = new Point(707, 415);
            this.btn_login.Margin = new Padding(3, 2, 3, 2);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new Size(64, 34);
            this.btn_login.TabIndex = 44;
            this.btn_login.Text = "登 录";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new EventHandler(this.btn_login_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btn_login;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 461);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.pc_code);
            this.Controls.Add(this.key_code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

// 替身：DevExpress 界面库（任何包源都不提供）。只实现本程序用到的成员，基于 WinForms 控件。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        private AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public ImageLayout BackgroundImageLayoutStore
        {
            get { return BackgroundImageLayout; }
            set { BackgroundImageLayout = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (appearance.Options.UseBackColor)
            {
                BackColor = appearance.BackColor;
            }
            base.OnLoad(e);
        }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    //日期时间编辑框：Text 为 EditValue 按 DisplayFormat 格式化后的文本
    public class TimeEdit : DateTimePicker
    {
        private Repository.RepositoryItemTimeEdit properties;

        public TimeEdit()
        {
            properties = new Repository.RepositoryItemTimeEdit(this);
            Format = DateTimePickerFormat.Custom;
            ShowUpDown = true;
        }

        public Repository.RepositoryItemTimeEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Value; }
            // Convert.ToDateTime(null) gives DateTime.MinValue, which is below DateTimePicker's
            // MinDate, so a null assignment throws in this stub. DevExpress TimeEdit accepts null
            // as an empty value.
            set { Value = Convert.ToDateTime(value); }
        }

        public override string Text
        {
            get { return Value.ToString(properties.DisplayFormat.FormatString, CultureInfo.InvariantCulture); }
            set { base.Text = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle
    {
        TouchUI
    }

    public class RepositoryItemTimeEdit : ISupportInitialize
    {
        private TimeEdit owner;

        public RepositoryItemTimeEdit(TimeEdit owner)
        {
            this.owner = owner;
        }

        public Controls.EditorButtonCollection Buttons { get; } = new Controls.EditorButtonCollection();
        public Utils.FormatInfo DisplayFormat { get; } = new Utils.FormatInfo();
        public Utils.FormatInfo EditFormat { get; } = new Utils.FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public TimeEditStyle TimeEditStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            owner.CustomFormat = EditFormat.FormatString;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : System.Collections.Generic.List<EditorButton>
    {
    }
}

namespace DevExpress.Utils
{
    public enum FormatType
    {
        DateTime
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }
}

//DataManage.cs 引用的命名空间
namespace DevExpress.LookAndFeel
{
    internal class Placeholder
    {
    }
}

namespace DevExpress.Skins
{
    internal class Placeholder
    {
    }
}

namespace DevExpress.UserSkins
{
    internal class Placeholder
    {
    }
}

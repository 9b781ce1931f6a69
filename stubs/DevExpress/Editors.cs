// Stand-in for the DevExpress XtraEditors (forms, label, button, text, time, check and radio
// editors, message box) built on System.Windows.Forms. Only the members the callers use are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>
    /// The settings object behind the Properties of every editor here. Each editor reads only the
    /// parts it needs. EndInit raises Changed, so an editor can pick up what the designer set.
    /// </summary>
    public class EditorProperties : ISupportInitialize
    {
        private string caption;

        public event EventHandler Changed;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ItemCollection<RadioGroupItem> Items { get; } = new ItemCollection<RadioGroupItem>();
        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
    }

    public enum LabelAutoSizeMode
    {
        Default,
        Horizontal,
        Vertical,
        None
    }

    /// <summary>
    /// Default and Horizontal size the label to its text. Vertical keeps the width and sets the
    /// height to fit the wrapped text. None keeps the size.
    /// </summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private bool fitting;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || fitting)
                return;
            fitting = true;
            Size proposed = new Size(Math.Max(1, Width - Padding.Horizontal), 10000);
            Size text = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, proposed, TextFormatFlags.WordBreak);
            Height = text.Height + Padding.Vertical + 2;
            fitting = false;
        }
    }

    /// <summary>A button that shows its Image beside its text.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>EditValue is the text. Properties.Appearance colours the box.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties.Appearance.Changed += delegate { Properties.Appearance.ApplyTo(this); };
        }

        public EditorProperties Properties { get; } = new EditorProperties();

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    /// <summary>
    /// EditValue is a DateTime shown as HH:mm (or Properties.DisplayFormat.FormatString once the
    /// designer's EndInit has run) and changed with the up/down buttons or the keyboard.
    /// </summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm";
            ShowUpDown = true;
            Properties.Changed += delegate
            {
                if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString))
                    CustomFormat = Properties.DisplayFormat.FormatString;
            };
        }

        public EditorProperties Properties { get; } = new EditorProperties();

        public object EditValue
        {
            get { return Value; }
            set { Value = (DateTime)value; }
        }
    }

    /// <summary>Properties.Caption is shown as the text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += delegate
            {
                if (Properties.Caption != null)
                    Text = Properties.Caption;
            };
        }

        public EditorProperties Properties { get; } = new EditorProperties();
    }

    /// <summary>
    /// One radio button per item of Properties.Items, stacked. EditValue is the value of the
    /// checked item; it may be set before the items exist. SelectedIndex follows EditValue.
    /// </summary>
    public class RadioGroup : Panel
    {
        private object editValue;
        private bool syncing;

        public RadioGroup()
        {
            Properties.Items.Changed += delegate { CreateButtons(); };
        }

        public EditorProperties Properties { get; } = new EditorProperties();

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; CheckSelected(); }
        }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    if (Equals(Properties.Items[i].Value, editValue))
                        return i;
                }
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Controls.Count == 0)
                return;
            int height = ClientSize.Height / Controls.Count;
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].SetBounds(6, i * height, ClientSize.Width - 12, height);
        }

        private void CreateButtons()
        {
            while (Controls.Count > 0)
                Controls[0].Dispose();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton();
                button.Text = item.Description;
                button.Tag = item;
                button.CheckedChanged += Button_CheckedChanged;
                item.Button = button;
                Controls.Add(button);
            }
            CheckSelected();
            PerformLayout();
        }

        private void CheckSelected()
        {
            syncing = true;
            int index = SelectedIndex;
            for (int i = 0; i < Controls.Count; i++)
                ((RadioButton)Controls[i]).Checked = i == index;
            syncing = false;
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (!syncing && button.Checked)
                editValue = ((RadioGroupItem)button.Tag).Value;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        private string description;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            this.description = description;
        }

        public object Value { get; }

        /// <summary>A new description shows at once on the item's radio button.</summary>
        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                if (Button != null)
                    Button.Text = value;
            }
        }

        internal RadioButton Button { get; set; }
    }

    public class EditorButton
    {
    }
}

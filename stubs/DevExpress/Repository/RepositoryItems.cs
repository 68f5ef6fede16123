// Stand-in for DevExpress XtraEditors repository items (the in-cell editors the grid and tree list stand-ins host):
// written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();

        public override Control CreateEditor()
        {
            return new TextEdit(this);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private EditorButton[] defaultButtons;

        /// <summary>
        /// Buttons starts empty here, and an editor falls back to DefaultButtons. In DevExpress, a
        /// new button edit item's Buttons collection already holds one default button.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>The button an editor shows when Buttons is empty.</summary>
        internal IList<EditorButton> DefaultButtons
        {
            get
            {
                if (defaultButtons == null)
                    defaultButtons = new[] { new EditorButton(DefaultButtonKind) };
                return defaultButtons;
            }
        }

        protected virtual ButtonPredefines DefaultButtonKind
        {
            get { return ButtonPredefines.Ellipsis; }
        }

        public override Control CreateEditor()
        {
            return new ButtonEdit(this);
        }

        internal void RaiseButtonClick(BaseEdit editor, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(editor, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items;

        public RepositoryItemComboBox()
        {
            items = CreateItems();
        }

        public ComboBoxItemCollection Items
        {
            get { return items; }
        }

        public int DropDownRows { get; set; } = 7;
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal virtual ComboBoxItemCollection CreateItems()
        {
            return new ComboBoxItemCollection();
        }

        public override Control CreateEditor()
        {
            return new ComboBoxEdit(this);
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return NullText ?? string.Empty;
            foreach (object item in items)
                if (item != null && BaseEdit.ValuesEqual(ComboBoxEdit.ItemValue(item), value))
                    return item.ToString();
            return base.GetDisplayText(value);
        }

        internal void RaiseSelectedIndexChanged(BaseEdit editor, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(editor, e);
        }

        internal void RaiseSelectedValueChanged(BaseEdit editor, EventArgs e)
        {
            SelectedValueChanged?.Invoke(editor, e);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items
        {
            get { return (ImageComboBoxItemCollection)base.Items; }
        }

        public ImageList SmallImages { get; set; }
        public ImageList LargeImages { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public AccessibleRole AccessibleRole { get; set; }

        internal override ComboBoxItemCollection CreateItems()
        {
            return new ImageComboBoxItemCollection();
        }

        public override Control CreateEditor()
        {
            return new ImageComboBoxEdit(this);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public string Caption { get; set; } = string.Empty;
        public StyleIndeterminate NullStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public override bool IsCheck
        {
            get { return true; }
        }

        public override Control CreateEditor()
        {
            return new CheckEdit(this);
        }

        /// <summary>The check box a cell value shows (a value matching none of the three counts as empty).</summary>
        internal CheckState GetCheckState(object value)
        {
            if (BaseEdit.ValuesEqual(value, ValueChecked))
                return CheckState.Checked;
            if (BaseEdit.ValuesEqual(value, ValueUnchecked))
                return CheckState.Unchecked;
            if (AllowGrayed && BaseEdit.ValuesEqual(value, ValueGrayed))
                return CheckState.Indeterminate;
            return NullStyle == StyleIndeterminate.Unchecked || !AllowGrayed ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        /// <summary>The cell value for a check box state.</summary>
        internal object GetValue(CheckState state)
        {
            switch (state)
            {
                case CheckState.Checked: return ValueChecked;
                case CheckState.Unchecked: return ValueUnchecked;
                default: return ValueGrayed;
            }
        }

        /// <summary>A check cell shows its box only.</summary>
        public override string GetDisplayText(object value)
        {
            return string.Empty;
        }

        internal void RaiseCheckedChanged(BaseEdit editor, EventArgs e)
        {
            CheckedChanged?.Invoke(editor, e);
        }

        internal void RaiseCheckStateChanged(BaseEdit editor, EventArgs e)
        {
            CheckStateChanged?.Invoke(editor, e);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private EditorButton[] spinButtons;

        public RepositoryItemSpinEdit()
        {
            Mask.MaskType = MaskType.Numeric;
        }

        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;

        public event EventHandler ValueChanged;

        internal IList<EditorButton> SpinButtons
        {
            get
            {
                if (spinButtons == null)
                    spinButtons = new[] { new EditorButton(ButtonPredefines.SpinUp), new EditorButton(ButtonPredefines.SpinDown) };
                return spinButtons;
            }
        }

        public override Control CreateEditor()
        {
            return new SpinEdit(this);
        }

        /// <summary>The value kept inside MinValue..MaxValue (no limits while both are equal), whole unless IsFloatValue.</summary>
        internal decimal Limit(decimal value)
        {
            if (!IsFloatValue)
                value = decimal.Round(value);
            if (MinValue < MaxValue)
                value = Math.Min(Math.Max(value, MinValue), MaxValue);
            return value;
        }

        internal void RaiseValueChanged(BaseEdit editor, EventArgs e)
        {
            ValueChanged?.Invoke(editor, e);
        }
    }

    /// <summary>The time part of a date editor's calendar.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            Mask.MaskType = MaskType.DateTime;
        }

        /// <summary>
        /// Here the time part is a button edit item with no settings of its own. DevExpress's
        /// RepositoryItemTimeEdit carries its own time-editing settings.
        /// </summary>
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; }
        }

        protected override ButtonPredefines DefaultButtonKind
        {
            get { return ButtonPredefines.Combo; }
        }

        /// <summary>The format of a date while it is edited: EditFormat, else the mask, else the short date.</summary>
        internal string EditDateFormat
        {
            get
            {
                if (!string.IsNullOrEmpty(EditFormat.FormatString))
                    return EditFormat.FormatString;
                if (!string.IsNullOrEmpty(Mask.EditMask))
                    return Mask.EditMask;
                return "d";
            }
        }

        internal bool TryParseDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text.Trim(), EditDateFormat, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        public override Control CreateEditor()
        {
            return new DateEdit(this);
        }

        public override string GetDisplayText(object value)
        {
            if (value is DateTime && string.IsNullOrEmpty(DisplayFormat.FormatString))
                return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override Control CreateEditor()
        {
            return new MemoEdit(this);
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        public bool ShowIcon { get; set; } = true;

        protected override ButtonPredefines DefaultButtonKind
        {
            get { return ButtonPredefines.Combo; }
        }

        public override Control CreateEditor()
        {
            return new MemoExEdit(this);
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        public string Caption { get; set; } = string.Empty;

        public override Control CreateEditor()
        {
            return new HyperLinkEdit(this);
        }

        public override string GetDisplayText(object value)
        {
            return string.IsNullOrEmpty(Caption) ? base.GetDisplayText(value) : Caption;
        }
    }

    /// <summary>The list of a checked combo box: Items, filled from DataSource (DisplayMember/ValueMember) when set.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; FillItems(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; FillItems(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; FillItems(); }
        }

        protected override ButtonPredefines DefaultButtonKind
        {
            get { return ButtonPredefines.Combo; }
        }

        public override Control CreateEditor()
        {
            return new CheckedComboBoxEdit(this);
        }

        private void FillItems()
        {
            Items.Clear();
            if (dataSource != null)
            {
                IList list = ListBindingHelper.GetList(dataSource) as IList;
                if (list != null)
                {
                    PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(list);
                    PropertyDescriptor display = displayMember.Length > 0 ? fields.Find(displayMember, true) : null;
                    PropertyDescriptor key = valueMember.Length > 0 ? fields.Find(valueMember, true) : null;
                    foreach (object row in list)
                    {
                        object value = key != null ? key.GetValue(row) : row;
                        object text = display != null ? display.GetValue(row) : value;
                        Items.Add(new CheckedListBoxItem(value, Convert.ToString(text, CultureInfo.CurrentCulture), CheckState.Unchecked));
                    }
                }
            }
            OnPropertiesChanged();
        }

        /// <summary>The checked values joined with ", ".</summary>
        internal string CheckedValue()
        {
            StringBuilder value = new StringBuilder();
            foreach (CheckedListBoxItem item in Items)
            {
                if (item.CheckState != CheckState.Checked)
                    continue;
                if (value.Length > 0)
                    value.Append(", ");
                value.Append(Convert.ToString(item.Value, CultureInfo.CurrentCulture));
            }
            return value.ToString();
        }

        /// <summary>Checks exactly the items whose values the edit value names.</summary>
        internal void CheckValues(object editValue)
        {
            List<string> values = SplitList(editValue == null || editValue is DBNull ? string.Empty : editValue.ToString());
            foreach (CheckedListBoxItem item in Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value, CultureInfo.CurrentCulture)) ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>The edit value for a text listing item descriptions.</summary>
        internal string ValueFromText(string text)
        {
            List<string> names = SplitList(text);
            StringBuilder value = new StringBuilder();
            foreach (CheckedListBoxItem item in Items)
            {
                if (!names.Contains(item.ToString()))
                    continue;
                if (value.Length > 0)
                    value.Append(", ");
                value.Append(Convert.ToString(item.Value, CultureInfo.CurrentCulture));
            }
            return value.ToString();
        }

        public override string GetDisplayText(object value)
        {
            List<string> values = SplitList(value == null || value is DBNull ? string.Empty : value.ToString());
            StringBuilder text = new StringBuilder();
            foreach (CheckedListBoxItem item in Items)
            {
                if (!values.Contains(Convert.ToString(item.Value, CultureInfo.CurrentCulture)))
                    continue;
                if (text.Length > 0)
                    text.Append(", ");
                text.Append(item.ToString());
            }
            return text.ToString();
        }

        /// <summary>
        /// The separator here is fixed to a comma, and pieces are trimmed with empty ones dropped.
        /// DevExpress lets the separator be set through SeparatorChar.
        /// </summary>
        private static List<string> SplitList(string text)
        {
            List<string> parts = new List<string>();
            foreach (string part in text.Split(','))
                if (part.Trim().Length > 0)
                    parts.Add(part.Trim());
            return parts;
        }
    }
}

// Stand-in for DevExpress XtraEditors list and check editors (ComboBoxEdit, ImageComboBoxEdit, CheckedComboBoxEdit,
// CheckEdit, HyperLinkEdit): Windows Forms combo boxes, check boxes and link labels, written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Picks a value from Properties.Items (or takes typed text when the text editor is on).</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        private bool syncing;

        internal ComboBoxEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemComboBox Properties
        {
            get { return base.Properties as RepositoryItemComboBox; }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)Inner; }
        }

        /// <summary>Whether text may be typed (otherwise the value only comes from the list).</summary>
        protected virtual bool TextEditable
        {
            get { return Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly; }
        }

        protected override Control CreateInner()
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDown;
            combo.TextChanged += (sender, e) =>
            {
                if (!syncing)
                    OnInnerTextChanged();
            };
            combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
            combo.DropDown += Combo_DropDown;
            combo.KeyPress += (sender, e) =>
            {
                if (!TextEditable && !char.IsControl(e.KeyChar))
                    e.Handled = true;
            };
            combo.MouseDown += (sender, e) =>
            {
                // A click on the text (the arrow opens the list by itself) opens the list when no text can be typed.
                if (!TextEditable && !Properties.ReadOnly && Properties.ShowDropDown != ShowDropDown.Never
                    && e.X < Combo.Width - SystemInformation.VerticalScrollBarWidth)
                    Combo.DroppedDown = true;
            };
            return combo;
        }

        protected override bool ShowsButton(EditorButton button)
        {
            return !button.IsDropDown;
        }

        protected override IList<EditorButton> ShownButtons
        {
            get { return Properties.Buttons; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // Without a text editor the combo box still shows the value; only typing is off (TextEditable).
            Combo.Visible = true;
            SyncItems();
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            // A read-only editor is disabled here, which also greys it out and blocks opening the
            // list. In DevExpress, ReadOnly leaves the editor enabled and only stops the value
            // from changing.
            Combo.Enabled = !Properties.ReadOnly;
        }

        protected override void ShowValue(object value)
        {
            SyncItems();
            int index = IndexOfValue(value);
            Combo.SelectedIndex = index;
            if (index < 0)
                Combo.Text = FormatForEdit(value);
        }

        protected override bool IsTextValid(string text)
        {
            return true;
        }

        protected override object ConvertText(string text)
        {
            foreach (object item in Properties.Items)
                if (item != null && item.ToString() == text)
                    return ItemValue(item);
            return text;
        }

        /// <summary>The value an item of the list stands for.</summary>
        internal static object ItemValue(object item)
        {
            ComboBoxItem comboItem = item as ComboBoxItem;
            return comboItem != null ? comboItem.Value : item;
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (BaseEdit.ValuesEqual(ItemValue(Properties.Items[i]), value))
                    return i;
            return -1;
        }

        /// <summary>Puts the item's current list into the combo box.</summary>
        private void SyncItems()
        {
            ComboBox combo = Combo;
            bool same = combo.Items.Count == Properties.Items.Count;
            for (int i = 0; same && i < combo.Items.Count; i++)
                same = ReferenceEquals(combo.Items[i], Properties.Items[i]);
            if (same)
                return;
            syncing = true;
            try
            {
                string text = combo.Text;
                combo.BeginUpdate();
                combo.Items.Clear();
                foreach (object item in Properties.Items)
                    combo.Items.Add(item ?? string.Empty);
                combo.EndUpdate();
                combo.Text = text;
            }
            finally
            {
                syncing = false;
            }
        }

        private void Combo_DropDown(object sender, EventArgs e)
        {
            SyncItems();
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.IsDropDown)
                {
                    PressButton(button);
                    break;
                }
            }
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsShowing || syncing || Combo.SelectedIndex < 0)
                return;
            ChangeValue(ItemValue(Combo.SelectedItem), false);
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            Properties.RaiseSelectedValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>Picks one of Properties.Items (ImageComboBoxItem): shows its description, holds its value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        internal ImageComboBoxEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemImageComboBox Properties
        {
            get { return base.Properties as RepositoryItemImageComboBox; }
        }

        /// <summary>
        /// The inner control is a plain ComboBox, so this stub draws no item images. DevExpress
        /// ImageComboBoxEdit shows each item's image beside its description.
        /// </summary>
        protected override bool TextEditable
        {
            get { return false; }
        }

        protected override object ConvertText(string text)
        {
            foreach (object item in Properties.Items)
                if (item != null && item.ToString() == text)
                    return ItemValue(item);
            return EditValue;
        }
    }

    /// <summary>
    /// Checks any number of Properties.Items in a drop-down list; EditValue is the checked values joined with ", ".
    /// </summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public CheckedComboBoxEdit()
            : base(new RepositoryItemCheckedComboBoxEdit())
        {
        }

        internal CheckedComboBoxEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return base.Properties as RepositoryItemCheckedComboBoxEdit; }
        }

        public void SetEditValue(object value)
        {
            EditValue = value;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ((TextBox)Inner).ReadOnly = true;
        }

        protected override void ShowValue(object value)
        {
            Properties.CheckValues(value);
            Inner.Text = Properties.GetDisplayText(value);
        }

        protected override object ConvertText(string text)
        {
            return Properties.ValueFromText(text);
        }

        protected override void OnButtonPressed(EditorButton button)
        {
            if (!button.IsDropDown || Properties.ReadOnly)
                return;
            CheckedListBox list = new CheckedListBox();
            list.CheckOnClick = true;
            list.IntegralHeight = false;
            list.Size = new Size(Math.Max(Width, 150), Math.Min(Math.Max(Properties.Items.Count, 1), 12) * 18 + 6);
            foreach (CheckedListBoxItem item in Properties.Items)
                list.Items.Add(item, item.CheckState);
            // In this stub, every check or uncheck writes EditValue at once through ChangeValue.
            // DevExpress CheckedComboBoxEdit shows OK and Cancel buttons in its popup by default
            // and applies the checks only when the popup is closed with OK.
            list.ItemCheck += (sender, e) =>
            {
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                ChangeValue(Properties.CheckedValue(), true);
            };
            ShowPopup(list, null);
        }
    }

    /// <summary>Edits a value held by a check box: ValueChecked, ValueUnchecked or ValueGrayed.</summary>
    public class CheckEdit : BaseEdit
    {
        internal CheckEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return base.Properties as RepositoryItemCheckEdit; }
        }

        public CheckState CheckState
        {
            get { return Properties.GetCheckState(EditValue); }
            set { ((CheckBox)Inner).CheckState = value; }
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        protected override Control CreateInner()
        {
            CheckBox box = new CheckBox();
            box.CheckStateChanged += Box_CheckStateChanged;
            box.CheckedChanged += Box_CheckStateChanged;
            return box;
        }

        protected override void ApplyProperties()
        {
            CheckBox box = (CheckBox)Inner;
            box.ThreeState = Properties.AllowGrayed;
            box.AutoCheck = !Properties.ReadOnly;
            box.CheckAlign = ContentAlignment.MiddleCenter;
        }

        protected override void ShowValue(object value)
        {
            ((CheckBox)Inner).CheckState = Properties.GetCheckState(value);
        }

        private void Box_CheckStateChanged(object sender, EventArgs e)
        {
            if (IsShowing)
                return;
            CheckState before = Properties.GetCheckState(EditValue);
            if (!ChangeValue(Properties.GetValue(((CheckBox)Inner).CheckState), false))
                return;
            if ((before == CheckState.Checked) != Checked)
                Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            Properties.RaiseCheckStateChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>Shows a value (or the caption) as a link; clicking it raises Click.</summary>
    public class HyperLinkEdit : BaseEdit
    {
        internal HyperLinkEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemHyperLinkEdit Properties
        {
            get { return base.Properties as RepositoryItemHyperLinkEdit; }
        }

        protected override Control CreateInner()
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = false;
            link.TextAlign = ContentAlignment.MiddleLeft;
            // A click here only raises Click on the editor and on its Properties. DevExpress
            // HyperLinkEdit also raises OpenLink and then opens the link itself unless a handler
            // marks it handled.
            link.LinkClicked += (sender, e) =>
            {
                OnClick(EventArgs.Empty);
                Properties.RaiseClick(this, EventArgs.Empty);
            };
            return link;
        }

        protected override void ShowValue(object value)
        {
            Inner.Text = Properties.GetDisplayText(value);
        }
    }
}

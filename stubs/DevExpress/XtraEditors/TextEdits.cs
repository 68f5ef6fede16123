// Stand-in for DevExpress XtraEditors text-based editors (TextEdit, ButtonEdit, SpinEdit, DateEdit, MemoEdit,
// MemoExEdit): Windows Forms text boxes with editor buttons, written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Edits text; each valid change of the text becomes the EditValue at once.</summary>
    public class TextEdit : BaseEdit
    {
        private bool pendingText;

        internal TextEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return base.Properties as RepositoryItemTextEdit; }
        }

        /// <summary>The length of the selected text.</summary>
        public int SelectionLength
        {
            get { return Inner is TextBox ? ((TextBox)Inner).SelectionLength : 0; }
        }

        /// <summary>False for editors that take typed text only when it is validated (leaving, Enter, a grid reading it).</summary>
        protected virtual bool CommitsWhileTyping
        {
            get { return true; }
        }

        protected override Control CreateInner()
        {
            TextBox box = new TextBox();
            box.TextChanged += (sender, e) => OnInnerTextChanged();
            return box;
        }

        protected override void ApplyProperties()
        {
            TextBox box = Inner as TextBox;
            if (box == null)
                return;
            box.ReadOnly = base.Properties.ReadOnly;
            if (Properties != null && Properties.MaxLength > 0)
                box.MaxLength = Properties.MaxLength;
        }

        protected override void ShowValue(object value)
        {
            Inner.Text = FormatForEdit(value);
            TextBox box = Inner as TextBox;
            if (box != null && box.Focused)
                box.SelectionStart = box.TextLength;
        }

        /// <summary>The text the editor shows for a value while editing it.</summary>
        protected virtual string FormatForEdit(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            return base.Properties.EditFormat.Format(value);
        }

        protected void OnInnerTextChanged()
        {
            if (IsShowing)
                return;
            OnTextChanged(EventArgs.Empty);
            pendingText = true;
            if (CommitsWhileTyping)
                CommitText(false);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter)
                DoValidate();
        }

        internal override void DoValidate()
        {
            if (!pendingText)
                return;
            if (!CommitText(true))
                ShowSilently(EditValue);
            pendingText = false;
        }

        /// <summary>Takes the text into EditValue when the mask and the editor accept it.</summary>
        private bool CommitText(bool show)
        {
            string text = Inner.Text;
            if (!IsTextValid(text))
                return false;
            object value = ParseText(text);
            pendingText = false;
            ChangeValue(value, show);
            return true;
        }

        protected virtual bool IsTextValid(string text)
        {
            return Properties == null || Properties.Mask.IsValid(text);
        }

        /// <summary>Turns typed text into a value: ParseEditValue first, the editor's own conversion when it left the text alone.</summary>
        protected object ParseText(string text)
        {
            ConvertEditValueEventArgs args = new ConvertEditValueEventArgs(text);
            base.Properties.RaiseParseEditValue(this, args);
            if (args.Handled || !ReferenceEquals(args.Value, text))
                return args.Value;
            return ConvertText(text);
        }

        protected virtual object ConvertText(string text)
        {
            return text;
        }
    }

    /// <summary>A text editor with buttons beside the text; pressing one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttonControls = new List<Button>();

        internal ButtonEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return base.Properties as RepositoryItemButtonEdit; }
        }

        /// <summary>The buttons shown: the item's Buttons, or the editor's default when it has none.</summary>
        protected virtual IList<EditorButton> ShownButtons
        {
            get
            {
                if (Properties == null)
                    return new EditorButton[0];
                return Properties.Buttons.Count > 0 ? (IList<EditorButton>)Properties.Buttons : Properties.DefaultButtons;
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            List<EditorButton> shown = new List<EditorButton>();
            foreach (EditorButton button in ShownButtons)
                if (button.Visible && ShowsButton(button))
                    shown.Add(button);
            if (!SameButtons(shown))
                MakeButtons(shown);
            Inner.BringToFront();
            TextEditStyles style = Properties != null ? Properties.TextEditStyle : TextEditStyles.Standard;
            Inner.Visible = style != TextEditStyles.HideTextEditor;
            TextBox box = Inner as TextBox;
            if (box != null)
                box.ReadOnly = base.Properties.ReadOnly || style != TextEditStyles.Standard;
        }

        private bool SameButtons(List<EditorButton> shown)
        {
            if (shown.Count != buttonControls.Count)
                return false;
            for (int i = 0; i < shown.Count; i++)
                if (!ReferenceEquals(buttonControls[i].Tag, shown[i]) || buttonControls[i].Enabled != shown[i].Enabled)
                    return false;
            return true;
        }

        private void MakeButtons(List<EditorButton> shown)
        {
            foreach (Button control in buttonControls)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            buttonControls.Clear();
            foreach (EditorButton button in shown)
            {
                Button control = new Button();
                control.Text = button.DisplayText;
                control.Image = button.Image;
                control.Width = button.Width > 0 ? button.Width : 22;
                control.Dock = button.IsLeft ? DockStyle.Left : DockStyle.Right;
                control.Enabled = button.Enabled;
                control.TabStop = false;
                control.Margin = Padding.Empty;
                control.Tag = button;
                EditorButton pressed = button;
                control.Click += (sender, e) => PressButton(pressed);
                buttonControls.Add(control);
                Controls.Add(control);
            }
        }

        /// <summary>Whether the button gets a control of its own (a combo box draws its drop-down button itself).</summary>
        protected virtual bool ShowsButton(EditorButton button)
        {
            return true;
        }

        /// <summary>Presses a button: ButtonClick fires, then the editor does the button's own work (drop-downs, spins).</summary>
        protected void PressButton(EditorButton button)
        {
            if (Properties != null)
                Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
            OnButtonPressed(button);
        }

        protected virtual void OnButtonPressed(EditorButton button)
        {
        }

        /// <summary>
        /// A drop-down its content closes as the Escape key closes it: that also ends the drop-down's hold on the
        /// keyboard, which a plain Close keeps on Mono, so the next click or key would reach the disposed drop-down.
        /// </summary>
        protected class PopupDropDown : ToolStripDropDown
        {
            public void Dismiss()
            {
                ProcessDialogKey(Keys.Escape);
            }
        }

        /// <summary>Shows a drop-down window under the editor; closed runs when it closes.</summary>
        protected PopupDropDown ShowPopup(Control content, Action closed)
        {
            PopupDropDown dropDown = new PopupDropDown();
            dropDown.Padding = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            // The content takes the drop-down's font before it is measured (a calendar sizes itself by its font), and
            // lies at the host's top left.
            content.Font = dropDown.Font;
            host.ControlAlign = ContentAlignment.TopLeft;
            host.Size = content.Size;
            dropDown.Items.Add(host);
            dropDown.Closed += (sender, e) =>
            {
                if (closed != null)
                    closed();
                // The content took the focus when the drop-down opened; the editor takes it back for its keys.
                Focus();
                BeginInvokeDispose(dropDown);
            };
            dropDown.Show(this, new Point(0, Height));
            content.Focus();
            return dropDown;
        }

        private void BeginInvokeDispose(ToolStripDropDown dropDown)
        {
            if (IsHandleCreated)
                BeginInvoke(new Action(dropDown.Dispose));
            else
                dropDown.Dispose();
        }
    }

    /// <summary>Edits a number (decimal) in a text box with up/down buttons, kept between MinValue and MaxValue.</summary>
    public class SpinEdit : ButtonEdit
    {
        internal SpinEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return base.Properties as RepositoryItemSpinEdit; }
        }

        protected override IList<EditorButton> ShownButtons
        {
            get { return Properties.SpinButtons; }
        }

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp)
                Spin(1);
            else if (button.Kind == ButtonPredefines.SpinDown)
                Spin(-1);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            if (e.KeyCode == Keys.Up)
            {
                Spin(1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                Spin(-1);
                e.Handled = true;
            }
        }

        private void Spin(int step)
        {
            if (base.Properties.ReadOnly)
                return;
            DoValidate();
            decimal value = 0;
            if (EditValue != null && !(EditValue is DBNull))
                decimal.TryParse(Convert.ToString(EditValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out value);
            ChangeValue(Properties.Limit(value + step), true);
        }

        protected override bool IsTextValid(string text)
        {
            if (text.Trim().Length == 0)
                return true;
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                return false;
            if (!Properties.IsFloatValue && value != decimal.Truncate(value))
                return false;
            return Properties.Mask.MaskType != MaskType.Numeric || Properties.Mask.IsValid(text);
        }

        protected override object ConvertText(string text)
        {
            if (text.Trim().Length == 0)
                return null;
            return Properties.Limit(decimal.Parse(text, NumberStyles.Number, CultureInfo.CurrentCulture));
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            Properties.RaiseValueChanged(this, e);
        }
    }

    /// <summary>Edits a date: typed text (taken when validated) or a day picked from the drop-down calendar.</summary>
    public class DateEdit : ButtonEdit
    {
        internal DateEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return base.Properties as RepositoryItemDateEdit; }
        }

        protected override bool CommitsWhileTyping
        {
            get { return false; }
        }

        protected override string FormatForEdit(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString(Properties.EditDateFormat, CultureInfo.CurrentCulture);
            return base.FormatForEdit(value);
        }

        protected override bool IsTextValid(string text)
        {
            DateTime date;
            return text.Trim().Length == 0 || Properties.TryParseDate(text, out date);
        }

        protected override object ConvertText(string text)
        {
            DateTime date;
            if (text.Trim().Length == 0 || !Properties.TryParseDate(text, out date))
                return null;
            return date;
        }

        protected override void OnButtonPressed(EditorButton button)
        {
            if (!button.IsDropDown || base.Properties.ReadOnly)
                return;
            DoValidate();
            DateTime current = DateTime.Today;
            if (EditValue is DateTime)
                current = (DateTime)EditValue;
            else if (EditValue != null && !(EditValue is DBNull) && !Properties.TryParseDate(EditValue.ToString(), out current))
                current = DateTime.Today;
            MonthCalendar calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            calendar.SetDate(current.Date);
            bool picked = false;
            PopupDropDown popup = null;
            calendar.DateSelected += (sender, e) =>
            {
                picked = true;
                if (popup != null)
                    popup.Dismiss();
            };
            popup = ShowPopup(calendar, () =>
            {
                if (picked)
                    ChangeValue(calendar.SelectionStart.Date + current.TimeOfDay, true);
            });
        }
    }

    /// <summary>Edits long text in a multi-line text box.</summary>
    public class MemoEdit : TextEdit
    {
        internal MemoEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        protected override Control CreateInner()
        {
            TextBox box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.WordWrap = true;
            box.ScrollBars = ScrollBars.Vertical;
            return box;
        }
    }

    /// <summary>Shows long text in one line; the drop-down button (or a double click) opens it in a larger box.</summary>
    public class MemoExEdit : ButtonEdit
    {
        internal MemoExEdit(RepositoryItem properties)
            : base(properties)
        {
        }

        public new RepositoryItemMemoExEdit Properties
        {
            get { return base.Properties as RepositoryItemMemoExEdit; }
        }

        protected override Control CreateInner()
        {
            Control box = base.CreateInner();
            box.Click += (sender, e) =>
            {
                if (Properties.ShowDropDown == ShowDropDown.SingleClick)
                    OpenMemo();
            };
            box.DoubleClick += (sender, e) =>
            {
                if (Properties.ShowDropDown == ShowDropDown.DoubleClick)
                    OpenMemo();
            };
            return box;
        }

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.IsDropDown)
                OpenMemo();
        }

        private void OpenMemo()
        {
            TextBox memo = new TextBox();
            memo.Multiline = true;
            memo.AcceptsReturn = true;
            memo.ScrollBars = Properties.ScrollBars;
            memo.ReadOnly = Properties.ReadOnly;
            memo.Size = new Size(Math.Max(Width, 250), 150);
            memo.Text = Inner.Text;
            ShowPopup(memo, () =>
            {
                if (!Properties.ReadOnly && memo.Text != Inner.Text)
                    Inner.Text = memo.Text;
            });
        }
    }
}

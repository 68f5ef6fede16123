// Stand-in for DevExpress XtraEditors: RepositoryItem, the description of an in-cell editor that the grid and
// tree list stand-ins host (written from the callers in src/).
// Contract with the grid and tree list stand-ins: CreateEditor gives the WinForms control that edits one cell value
// (a DevExpress.XtraEditors.BaseEdit bound to this item, so the item's events fire with that editor as sender while
// the user or code changes its value), SetEditorValue/GetEditorValue move the cell value in and out, GetDisplayText
// gives the text of a cell that is not being edited, IsCheck says the cell shows a check box.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int initCount;

        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = string.Empty;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event KeyEventHandler KeyDown;
        public event EventHandler Leave;
        public event EventHandler Click;
        public event CancelEventHandler Validating;

        /// <summary>A WinForms control (a BaseEdit bound to this item) that edits one cell value.</summary>
        public virtual Control CreateEditor()
        {
            return new TextEdit(this);
        }

        public virtual object GetEditorValue(Control editor)
        {
            BaseEdit edit = editor as BaseEdit;
            if (edit == null)
                return editor.Text;
            edit.DoValidate();
            return edit.EditValue;
        }

        public virtual void SetEditorValue(Control editor, object value)
        {
            BaseEdit edit = editor as BaseEdit;
            if (edit != null)
                edit.LoadValue(value);
            else
                editor.Text = GetDisplayText(value);
        }

        /// <summary>The text shown in a cell that is not being edited.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return NullText ?? string.Empty;
            return DisplayFormat.Format(value);
        }

        /// <summary>True when the cell shows a check box (the check edit).</summary>
        public virtual bool IsCheck
        {
            get { return false; }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
                OnPropertiesChanged();
        }

        /// <summary>Ends a batch of changes (lists filled, settings made): the editors shown take them over.</summary>
        public void EndUpdate()
        {
            OnPropertiesChanged();
        }

        /// <summary>Raised when settings or lists of the item changed; its editors take them over.</summary>
        internal event EventHandler PropertiesChanged;

        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        // The editors raise the item's events with themselves as sender.
        internal void RaiseEditValueChanged(BaseEdit editor, EventArgs e)
        {
            EditValueChanged?.Invoke(editor, e);
        }

        internal void RaiseEditValueChanging(BaseEdit editor, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(editor, e);
        }

        internal void RaiseParseEditValue(BaseEdit editor, ConvertEditValueEventArgs e)
        {
            ParseEditValue?.Invoke(editor, e);
        }

        internal void RaiseKeyDown(BaseEdit editor, KeyEventArgs e)
        {
            KeyDown?.Invoke(editor, e);
        }

        internal void RaiseLeave(BaseEdit editor, EventArgs e)
        {
            Leave?.Invoke(editor, e);
        }

        internal void RaiseClick(BaseEdit editor, EventArgs e)
        {
            Click?.Invoke(editor, e);
        }

        internal void RaiseValidating(BaseEdit editor, CancelEventArgs e)
        {
            Validating?.Invoke(editor, e);
        }
    }
}

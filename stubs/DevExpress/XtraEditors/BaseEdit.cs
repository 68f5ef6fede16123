// Stand-in for DevExpress XtraEditors: BaseEdit, the base of the editors (a Windows Forms control that holds an
// EditValue and edits it through an inner Windows Forms control), written from the callers in src/.
// An editor is bound to a repository item (its Properties): stand-alone editors create their own, in-cell editors
// are made by RepositoryItem.CreateEditor and share the item, whose events then fire with the editor as sender.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    public abstract class BaseEdit : Control
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private int showing;
        private Control inner;

        protected BaseEdit(RepositoryItem properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += Properties_PropertiesChanged;
            Size = new System.Drawing.Size(100, 20);
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>The value the editor holds. Setting it from code shows it and raises the change events.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                ChangeValue(value, true);
            }
        }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : base.Text; }
            set
            {
                if (Inner != null)
                    Inner.Text = value;
                else
                    base.Text = value;
            }
        }

        /// <summary>The Windows Forms control that does the editing, made on first use.</summary>
        protected Control Inner
        {
            get
            {
                if (inner == null && properties != null && !IsDisposed)
                {
                    inner = CreateInner();
                    inner.Dock = DockStyle.Fill;
                    inner.KeyDown += Inner_KeyDown;
                    inner.Validating += Inner_Validating;
                    Controls.Add(inner);
                    inner.BringToFront();
                    ApplyProperties();
                    ShowSilently(editValue);
                }
                return inner;
            }
        }

        /// <summary>True while the editor shows a value set from code (changes of the inner control are not edits).</summary>
        protected bool IsShowing
        {
            get { return showing > 0; }
        }

        protected abstract Control CreateInner();

        /// <summary>Shows the value in the inner control.</summary>
        protected abstract void ShowValue(object value);

        /// <summary>Takes the item's settings (read-only, lists, buttons) into the inner control.</summary>
        protected virtual void ApplyProperties()
        {
        }

        /// <summary>Takes pending text typed into the editor into EditValue (when leaving, or when a grid reads it).</summary>
        internal virtual void DoValidate()
        {
        }

        /// <summary>Puts a value in without raising events (a grid loading the cell value into its editor).</summary>
        internal void LoadValue(object value)
        {
            editValue = value;
            if (inner != null)
                ShowSilently(value);
        }

        /// <summary>
        /// Gives the editor a new value: EditValueChanging may replace or refuse it, then EditValueChanged fires.
        /// Returns false when nothing changed.
        /// </summary>
        protected bool ChangeValue(object newValue, bool show)
        {
            if (Equals(editValue, newValue))
            {
                if (show && inner != null)
                    ShowSilently(editValue);
                return false;
            }
            ChangingEventArgs args = new ChangingEventArgs(editValue, newValue);
            OnEditValueChanging(args);
            if (args.Cancel)
            {
                if (inner != null)
                    ShowSilently(editValue);
                return false;
            }
            editValue = args.NewValue;
            if ((show || !ReferenceEquals(args.NewValue, newValue)) && inner != null)
                ShowSilently(editValue);
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        protected void ShowSilently(object value)
        {
            showing++;
            try
            {
                ShowValue(value);
            }
            finally
            {
                showing--;
            }
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            properties.RaiseEditValueChanged(this, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Inner != null)
                ApplyProperties();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus)
                Inner.Focus();
        }

        protected override void OnLeave(EventArgs e)
        {
            DoValidate();
            base.OnLeave(e);
            properties.RaiseLeave(this, e);
        }

        private void Inner_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (!e.Handled)
                properties.RaiseKeyDown(this, e);
        }

        private void Inner_Validating(object sender, CancelEventArgs e)
        {
            DoValidate();
            properties.RaiseValidating(this, e);
        }

        private void Properties_PropertiesChanged(object sender, EventArgs e)
        {
            if (inner != null)
            {
                ApplyProperties();
                ShowSilently(editValue);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                properties.PropertiesChanged -= Properties_PropertiesChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Whether two cell values mean the same: equal objects, both empty (null/DBNull), numbers (or booleans) of
        /// the same amount whatever their types, or else the same text.
        /// </summary>
        internal static bool ValuesEqual(object a, object b)
        {
            bool aEmpty = a == null || a is DBNull;
            bool bEmpty = b == null || b is DBNull;
            if (aEmpty || bEmpty)
                return aEmpty && bEmpty;
            if (Equals(a, b))
                return true;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }
}

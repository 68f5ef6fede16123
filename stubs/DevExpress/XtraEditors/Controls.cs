// Stand-in for DevExpress XtraEditors.Controls (editor buttons, list items, editor event arguments): written from
// the callers in src/.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Combo,
        DropDown,
        Delete,
        SpinUp,
        SpinDown
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum ShowDropDown
    {
        Never,
        SingleClick,
        DoubleClick
    }

    public enum StyleIndeterminate
    {
        Grayed,
        Unchecked,
        Inactive
    }

    public enum ExceptionMode
    {
        DisplayError,
        ThrowException,
        NoAction,
        Ignore
    }

    /// <summary>One button of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            if (appearance != null)
                Appearance = appearance;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
            EnableImageTransparency = enableImageTransparency;
        }

        internal EditorButtonCollection Collection { get; set; }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = string.Empty;
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public string ToolTip { get; set; } = string.Empty;
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool EnableImageTransparency { get; set; }

        /// <summary>Position of the button in its editor's Buttons, -1 when it belongs to none.</summary>
        public int Index
        {
            get { return Collection != null ? Collection.IndexOf(this) : -1; }
        }

        /// <summary>The text drawn on the button: the caption, or a sign for the predefined kinds.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption))
                    return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown: return "v";
                    case ButtonPredefines.Delete: return "X";
                    case ButtonPredefines.SpinUp: return "+";
                    case ButtonPredefines.SpinDown: return "-";
                    default: return string.Empty;
                }
            }
        }

        internal bool IsDropDown
        {
            get { return Kind == ButtonPredefines.Combo || Kind == ButtonPredefines.DropDown; }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, EditorButton item)
        {
            this[index].Collection = null;
            item.Collection = this;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Collection = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (EditorButton button in this)
                button.Collection = null;
            base.ClearItems();
        }
    }

    /// <summary>An entry of a combo box list; the value is what the editor takes when it is picked.</summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }

    /// <summary>An entry of an image combo box: the text shown, the value stored and an image index.</summary>
    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem(string description, object value)
            : this(description, value, -1)
        {
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
            : base(value)
        {
            Description = description;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description ?? string.Empty;
        }
    }

    /// <summary>An entry of a checked list (checked combo box): value, text and check state.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return Description ?? (Value == null ? string.Empty : Value.ToString());
        }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] items)
        {
            foreach (object item in items)
                Add(item);
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void AddRange(ImageComboBoxItem[] items)
        {
            foreach (ImageComboBoxItem item in items)
                Add(item);
        }

        /// <summary>The item whose value matches, or null.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (object item in this)
            {
                ImageComboBoxItem imageItem = item as ImageComboBoxItem;
                if (imageItem != null && BaseEdit.ValuesEqual(imageItem.Value, value))
                    return imageItem;
            }
            return null;
        }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Raised before an editor takes a new value; NewValue may be replaced, Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised to turn the text typed in an editor into its value; Value may be replaced.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Raised by a grid before the value of its active editor goes into the cell.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = string.Empty;
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraEditors.Controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio, UserDefined }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze, StretchImage }

    public enum CheckBoxStyle { Default, Radio, CheckBox, SvgCheckBox1, SvgRadio1, SvgToggle1, SvgStar1, SvgHeart1, SvgFlag1, SvgThumb1, SvgLock1, SvgCheckBox2, SvgRadioButton1, Custom }

    public enum CameraMenuItemVisibility { Auto, Always, Hide }

    public enum PopupCloseMode { Normal, Immediate, Cancel, ButtonClick, CloseUpKey }

    /// <summary>A button shown at the side of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption) : this(kind)
        {
            Caption = caption;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            object imageOptions, object shortcut, object appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, caption)
        {
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ToolTip = toolTip;
            Tag = tag;
        }

        internal event EventHandler Changed;

        private string caption = "";
        private bool enabled = true;
        private bool visible = true;
        private ButtonPredefines kind = ButtonPredefines.Ellipsis;

        public ButtonPredefines Kind { get => kind; set { kind = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Caption { get => caption; set { caption = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool IsDefaultButton { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();

        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.Down:
                    case ButtonPredefines.DropDown: return "\u25BE";
                    case ButtonPredefines.Ellipsis: return "\u2026";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Up: return "\u25B4";
                    case ButtonPredefines.Left: return "<";
                    case ButtonPredefines.Right: return ">";
                    case ButtonPredefines.Search: return "?";
                    default: return "";
                }
            }
        }
    }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public object SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Changed += OnItemChanged;
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnItemChanged;
            base.RemoveItem(index);
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (EditorButton button in this) button.Changed -= OnItemChanged;
            base.ClearItems();
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, EditorButton item)
        {
            base.SetItem(index, item);
            item.Changed += OnItemChanged;
            OnItemChanged(this, EventArgs.Empty);
        }

        private void OnItemChanged(object sender, EventArgs e) => Changed?.Invoke(this, e);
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

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool accept = true, PopupCloseMode closeMode = PopupCloseMode.Normal)
        {
            Value = value;
            AcceptValue = accept;
            CloseMode = closeMode;
        }

        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }
        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue)
        {
            Index = index;
            NewValue = newValue;
            OldValue = oldValue;
        }

        public int Index { get; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; }
    }

    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    /// <summary>An item of a combo box or list: its value and the text shown for it.</summary>
    public class ListBoxItem
    {
        public ListBoxItem()
        {
        }

        public ListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public object Tag { get; set; }

        public override string ToString() => Value?.ToString() ?? "";
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(object value) : base(value)
        {
        }

        public CheckedListBoxItem(object value, bool isChecked) : base(value)
        {
            CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        public CheckedListBoxItem(object value, string description) : base(value)
        {
            Description = description;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description)
        {
            CheckState = checkState;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState)
        {
            Enabled = enabled;
        }

        public CheckedListBoxItem(object value, CheckState checkState) : base(value)
        {
            CheckState = checkState;
        }

        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;

        public override string ToString() => Description ?? base.ToString();
    }

    public class ImageComboBoxItem : ListBoxItem
    {
        public ImageComboBoxItem()
        {
        }

        public ImageComboBoxItem(string description, object value) : base(value)
        {
            Description = description;
        }

        public string Description { get; set; }

        public override string ToString() => Description ?? base.ToString();
    }

    /// <summary>A list of items that tells its owner when it changes.</summary>
    public class ListItemCollection<T> : Collection<T>
    {
        private int updates;

        public event EventHandler CollectionChanged;

        public void AddRange(IEnumerable items)
        {
            BeginUpdate();
            foreach (object item in items) Add((T)item);
            EndUpdate();
        }

        public void BeginUpdate() => updates++;

        public void EndUpdate()
        {
            if (--updates <= 0)
            {
                updates = 0;
                OnChanged();
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        protected void OnChanged()
        {
            if (updates == 0) CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ComboBoxItemCollection : ListItemCollection<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
    }

    public class CheckedListBoxItemCollection : ListItemCollection<CheckedListBoxItem>
    {
        public void AddRange(CheckedListBoxItem[] items) => base.AddRange(items);

        public CheckedListBoxItem Add(object value)
        {
            var item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, bool isChecked)
        {
            var item = new CheckedListBoxItem(value, isChecked);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, string description)
        {
            var item = new CheckedListBoxItem(value, description);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
        {
            var item = new CheckedListBoxItem(value, description, checkState, enabled);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem this[object value]
        {
            get
            {
                foreach (CheckedListBoxItem item in this)
                    if (Equals(item.Value, value)) return item;
                return null;
            }
        }

        internal void NotifyChanged() => OnChanged();
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public RadioGroupItem(object value, string description, bool enabled) : this(value, description)
        {
            Enabled = enabled;
        }

        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled)
        {
            Tag = tag;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class RadioGroupItemCollection : ListItemCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) => base.AddRange(items);

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
                if (Equals(this[i].Value, value)) return i;
            return -1;
        }
    }

    /// <summary>A column shown in a lookup editor's list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
        }

        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName)
        {
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, int width) : this(fieldName)
        {
            Width = width;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption)
        {
            Width = width;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public string FormatString { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : ListItemCollection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);

        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo column in this)
                    if (column.FieldName == fieldName) return column;
                return null;
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Graphics = graphics;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
            Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
        }

        public Graphics Graphics { get; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}

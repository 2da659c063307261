// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraEditors.Repository.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    /// <summary>The settings of an editor; an editor owns one, a grid column may name one.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int updates;
        private int eventLocks;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public event ChangingEventHandler Changing
        {
            add => EditValueChanging += value;
            remove => EditValueChanging -= value;
        }
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler Leave;
        public event EventHandler Enter;
        public event KeyEventHandler KeyDown;
        public event CancelEventHandler Validating;
        internal event EventHandler PropertiesChanged;

        private bool readOnly;
        private string nullText = "";

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public ExportMode ExportMode { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsLoading => updates > 0;

        /// <summary>The registered name of the editor these settings belong to.</summary>
        public virtual string EditorTypeName =>
            GetType().Name.StartsWith("RepositoryItem", StringComparison.Ordinal) ? GetType().Name.Substring("RepositoryItem".Length) : GetType().Name;

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public string NullText
        {
            get => nullText;
            set { nullText = value ?? ""; OnPropertiesChanged(); }
        }

        /// <summary>Stops the editor's events until <see cref="UnLockEvents"/>; values still change.</summary>
        public void LockEvents() => eventLocks++;

        public void UnLockEvents()
        {
            if (eventLocks > 0) eventLocks--;
        }

        internal bool EventsLocked => eventLocks > 0;

        public virtual void BeginInit() => updates++;

        public virtual void EndInit()
        {
            if (updates > 0) updates--;
            OnPropertiesChanged();
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        public virtual string GetDisplayText(object editValue)
        {
            string text = editValue == null || editValue is DBNull ? NullText : FormatText(editValue);
            if (CustomDisplayText != null)
            {
                var args = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(OwnerEdit ?? (object)this, args);
                text = args.DisplayText;
            }

            return text;
        }

        protected virtual string FormatText(object editValue) => Convert.ToString(editValue);

        internal object Parse(object sender, object value)
        {
            if (ParseEditValue == null) return value;
            var args = new ConvertEditValueEventArgs(value);
            ParseEditValue(sender, args);
            return args.Value;
        }

        internal object Format(object sender, object value)
        {
            if (FormatEditValue == null) return value;
            var args = new ConvertEditValueEventArgs(value);
            FormatEditValue(sender, args);
            return args.Value;
        }

        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(sender, e);
            return !e.Cancel;
        }

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        internal void RaiseLeave(object sender) => Leave?.Invoke(sender, EventArgs.Empty);

        internal void RaiseEnter(object sender) => Enter?.Invoke(sender, EventArgs.Empty);

        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);

        internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);

        protected void OnPropertiesChanged()
        {
            if (updates == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;

        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings => Mask.Settings;
        public bool UseMaskAsDisplayFormat { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        public int MaxLength
        {
            get => maxLength;
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public char PasswordChar
        {
            get => passwordChar;
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        protected override string FormatText(object editValue)
        {
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && editValue is IFormattable formattable)
                return string.Format("{0:" + DisplayFormat.FormatString.Trim('{', '}').Replace("0:", "") + "}", formattable);
            return base.FormatText(editValue);
        }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
            Buttons.Add(new EditorButton());
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public bool ShowButtons { get; set; } = true;

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; OnPropertiesChanged(); }
        }

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(sender, args);
            ButtonClick?.Invoke(sender, args);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons[0].Kind = ButtonPredefines.Combo;
        }

        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;

        public bool PopupSizeable { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool ShowDropDown { get; set; } = true;

        internal bool RaiseQueryPopUp(object sender)
        {
            var args = new CancelEventArgs();
            QueryPopUp?.Invoke(sender, args);
            if (!args.Cancel) Popup?.Invoke(sender, EventArgs.Empty);
            return !args.Cancel;
        }

        internal CloseUpEventArgs RaiseCloseUp(object sender, object value)
        {
            var args = new CloseUpEventArgs(value);
            CloseUp?.Invoke(sender, args);
            return args;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event ListBoxDrawItemEventHandler DrawItem;

        internal bool HasDrawItem => DrawItem != null;

        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e) => DrawItem?.Invoke(sender, e);

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool CycleOnDblClick { get; set; }
        public bool ImmediatePopup { get; set; }

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; OnPropertiesChanged(); }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? ""; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? ""; OnPropertiesChanged(); }
        }

        public int DropDownRows { get; set; } = 7;

        /// <summary>The rows of the data source.</summary>
        internal IList Rows => ListBindingHelper.GetList(dataSource) as IList ?? new ArrayList();

        internal object ValueOf(object row) => Member(row, ValueMember);

        internal string DisplayOf(object row) => Convert.ToString(Member(row, DisplayMember));

        private static object Member(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property != null ? property.GetValue(row) : row;
        }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (object row in Rows)
                if (Equals(ValueOf(row), keyValue) || ValueOf(row)?.ToString() == keyValue?.ToString() && keyValue != null) return row;
            return null;
        }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList rows = Rows;
            return rowIndex >= 0 && rowIndex < rows.Count ? Member(rows[rowIndex], fieldName) : null;
        }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            object row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : Member(row, DisplayMember);
        }

        public object GetKeyValueByDisplayValue(object displayValue)
        {
            foreach (object row in Rows)
                if (DisplayOf(row) == Convert.ToString(displayValue)) return ValueOf(row);
            return null;
        }

        protected override string FormatText(object editValue)
        {
            object row = GetDataSourceRowByKeyValue(editValue);
            return row != null ? DisplayOf(row) : base.FormatText(editValue);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int PopupWidth { get; set; }
        public int DropDownItemHeight { get; set; }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private DevExpress.XtraGrid.Views.Grid.GridView view;

        public DevExpress.XtraGrid.Views.Grid.GridView View
        {
            get => view ?? (view = new DevExpress.XtraGrid.Views.Grid.GridView());
            set => view = value;
        }

        public DevExpress.XtraGrid.Views.Base.ColumnView PopupView
        {
            get => View;
            set => View = (DevExpress.XtraGrid.Views.Grid.GridView)value;
        }
    }


    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        private CheckStyles checkStyle;

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; OnPropertiesChanged(); }
        }

        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public int RadioGroupIndex { get; set; } = -1;
        public bool AllowGrayed { get; set; }
        public bool AutoWidth { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public CheckStyles CheckStyle
        {
            get => checkStyle;
            set
            {
                checkStyle = value;
                if (value == CheckStyles.Radio) CheckBoxOptions.Style = CheckBoxStyle.Radio;
            }
        }

        internal bool IsRadio => CheckBoxOptions.Style == CheckBoxStyle.Radio || CheckBoxOptions.Style == CheckBoxStyle.SvgRadio1 || CheckBoxOptions.Style == CheckBoxStyle.SvgRadioButton1;

        protected override string FormatText(object editValue) => Equals(editValue, ValueChecked) ? "Checked" : "Unchecked";
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public int DropDownRows { get; set; } = 7;
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public DefaultBoolean AllowMultiSelect { get; set; }
        public EditValueTypeCollection EditValueType { get; set; }

        internal void RaiseItemCheck(object sender, int index, CheckState state) => ItemCheck?.Invoke(sender, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));

        /// <summary>The text that lists the checked items, as the edit value does.</summary>
        internal string CheckedText()
        {
            var parts = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem item in Items)
                if (item.CheckState == CheckState.Checked) parts.Add(Convert.ToString(item.Value));
            return string.Join(SeparatorChar + " ", parts);
        }

        internal void CheckFromText(object value)
        {
            var values = new System.Collections.Generic.HashSet<string>();
            if (value is IEnumerable list && !(value is string))
                foreach (object v in list) values.Add(Convert.ToString(v));
            else
                foreach (string part in Convert.ToString(value).Split(SeparatorChar))
                    if (part.Trim().Length > 0) values.Add(part.Trim());
            foreach (CheckedListBoxItem item in Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
        }

        protected override string FormatText(object editValue)
        {
            var parts = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem item in Items)
                if (item.CheckState == CheckState.Checked) parts.Add(item.ToString());
            return string.Join(SeparatorChar + " ", parts);
        }
    }

    public enum EditValueTypeCollection { CSV, List }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;

        public RepositoryItemSpinEdit()
        {
            Buttons[0].Kind = ButtonPredefines.SpinUp;
        }

        public decimal MinValue
        {
            get => minValue;
            set { minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get => maxValue;
            set { maxValue = value; OnPropertiesChanged(); }
        }

        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool ShowIcon { get; set; } = true;
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool StoreColorAsInteger { get; set; }
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;

        protected override string FormatText(object editValue) => editValue is Color color ? color.Name : base.FormatText(editValue);
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public bool ShowZoomSubMenu { get; set; }
        public HorzAlignment PictureAlignment { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public bool EnableFocusRect { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }
}

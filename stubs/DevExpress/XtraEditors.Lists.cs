// Replacement for DevExpress's WinForms controls, written from this add-in's calls: list boxes, validation, masks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A list box over a ListBox; shows its Items, or the rows of its DataSource.</summary>
    public class BaseListBoxControl : BaseStyleControl, ISupportInitialize
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public BaseListBoxControl()
        {
            Box = CreateBox();
            Box.Dock = DockStyle.Fill;
            Box.IntegralHeight = false;
            Box.SelectedIndexChanged += (s, e) =>
            {
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            };
            Box.DrawItem += OnBoxDrawItem;
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.MouseDown += (s, e) => OnMouseDown(e);
            Box.MouseUp += (s, e) => OnMouseUp(e);
            Box.Click += (s, e) => OnClick(e);
            Box.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Box);
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event ListBoxDrawItemEventHandler DrawItem;

        protected ListBox Box { get; }

        protected virtual ListBox CreateBox() => new ListBox();

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Rebind(); }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? ""; Rebind(); }
        }

        public string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? ""; Rebind(); }
        }

        public int SelectedIndex
        {
            get => Box.SelectedIndex;
            set => Box.SelectedIndex = value < Box.Items.Count ? value : -1;
        }

        public object SelectedItem
        {
            get => Box.SelectedItem;
            set => Box.SelectedItem = value;
        }

        public object SelectedValue
        {
            get => dataSource != null ? Box.SelectedValue : (Box.SelectedItem as ListBoxItem)?.Value ?? Box.SelectedItem;
            set
            {
                if (dataSource != null) Box.SelectedValue = value;
                else SelectedIndex = IndexOfValue(value);
            }
        }

        public SelectionMode SelectionMode
        {
            get => Box.SelectionMode;
            set => Box.SelectionMode = value;
        }

        public ListBox.SelectedObjectCollection SelectedItems => Box.SelectedItems;

        public ListBox.SelectedIndexCollection SelectedIndices => Box.SelectedIndices;

        public int ItemCount => Box.Items.Count;

        public int ItemHeight
        {
            get => Box.ItemHeight;
            set => Box.ItemHeight = value;
        }

        public bool SortOrder { get; set; }

        public bool HotTrackItems { get; set; }

        public void SetSelected(int index, bool value) => Box.SetSelected(index, value);

        public bool GetSelected(int index) => Box.GetSelected(index);

        public object GetItem(int index) => index >= 0 && index < Box.Items.Count ? Box.Items[index] : null;

        public object GetItemValue(int index)
        {
            object item = GetItem(index);
            if (item is ListBoxItem listItem) return listItem.Value;
            if (item == null || valueMember.Length == 0) return item;
            return TypeDescriptor.GetProperties(item).Find(valueMember, true)?.GetValue(item);
        }

        public string GetItemText(int index) => Box.GetItemText(GetItem(index));

        public int IndexFromPoint(Point point) => Box.IndexFromPoint(point);

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);

        public void BeginUpdate() => Box.BeginUpdate();

        public void EndUpdate() => Box.EndUpdate();

        public void Refresh(bool items) => Rebind();

        protected int IndexOfValue(object value)
        {
            for (int i = 0; i < Box.Items.Count; i++)
                if (Equals(GetItemValue(i), value)) return i;
            return -1;
        }

        protected virtual void Rebind()
        {
            if (dataSource == null)
            {
                Box.DataSource = null;
                return;
            }

            Box.DisplayMember = displayMember;
            Box.ValueMember = valueMember;
            Box.DataSource = dataSource;
        }

        private void OnBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var args = new ListBoxDrawItemEventArgs(e.Graphics, Appearance, e.Bounds, Box.Items[e.Index], e.Index, e.State);
            DrawItem?.Invoke(this, args);
            if (args.Handled) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, Box.GetItemText(Box.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxControl()
        {
            Items = new ListBoxItemCollection(Box);
        }

        public ListBoxItemCollection Items { get; }
    }

    /// <summary>The items of a list box, kept in the inner ListBox.</summary>
    public class ListBoxItemCollection : IEnumerable
    {
        private readonly ListBox box;

        internal ListBoxItemCollection(ListBox box)
        {
            this.box = box;
        }

        public int Count => box.Items.Count;

        public object this[int index]
        {
            get => box.Items[index];
            set => box.Items[index] = value;
        }

        public int Add(object item) => box.Items.Add(item);

        public void AddRange(object[] items) => box.Items.AddRange(items);

        public void Insert(int index, object item) => box.Items.Insert(index, item);

        public void Remove(object item) => box.Items.Remove(item);

        public void RemoveAt(int index) => box.Items.RemoveAt(index);

        public void Clear() => box.Items.Clear();

        public bool Contains(object item) => box.Items.Contains(item);

        public int IndexOf(object item) => box.Items.IndexOf(item);

        public void BeginUpdate() => box.BeginUpdate();

        public void EndUpdate() => box.EndUpdate();

        public IEnumerator GetEnumerator() => box.Items.GetEnumerator();
    }

    /// <summary>A list of check boxes over a CheckedListBox; each item keeps its check state.</summary>
    public class CheckedListBoxControl : BaseListBoxControl
    {
        private bool filling;

        public CheckedListBoxControl()
        {
            Items.CollectionChanged += (s, e) => Fill();
            Checked.ItemCheck += (s, e) =>
            {
                if (filling) return;
                var checking = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
                ItemChecking?.Invoke(this, checking);
                if (checking.Cancel)
                {
                    e.NewValue = e.CurrentValue;
                    return;
                }

                if (e.Index < Items.Count) Items[e.Index].CheckState = e.NewValue;
                BeginInvokeOrRun(() => ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue)));
            };
        }

        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;

        protected override ListBox CreateBox() => new CheckedListBox { CheckOnClick = true };

        private CheckedListBox Checked => (CheckedListBox)Box;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public bool CheckOnClick
        {
            get => Checked.CheckOnClick;
            set => Checked.CheckOnClick = value;
        }

        public string CheckMember { get; set; }

        public IList<object> CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).Cast<object>().ToList();

        public IList<int> CheckedIndices => Enumerable.Range(0, Items.Count).Where(i => Items[i].CheckState == CheckState.Checked).ToList();

        public int CheckedItemsCount => CheckedIndices.Count;

        public void CheckAll() => SetAll(CheckState.Checked);

        public void UnCheckAll() => SetAll(CheckState.Unchecked);

        public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

        public bool GetItemChecked(int index) => GetItemCheckState(index) == CheckState.Checked;

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= Checked.Items.Count) return;
            Checked.SetItemCheckState(index, state);
        }

        public CheckState GetItemCheckState(int index) => index >= 0 && index < Items.Count ? Items[index].CheckState : CheckState.Unchecked;

        private void SetAll(CheckState state)
        {
            for (int i = 0; i < Checked.Items.Count; i++) SetItemCheckState(i, state);
        }

        private void Fill()
        {
            filling = true;
            Checked.BeginUpdate();
            Checked.Items.Clear();
            foreach (CheckedListBoxItem item in Items) Checked.Items.Add(item, item.CheckState);
            Checked.EndUpdate();
            filling = false;
        }

        private void BeginInvokeOrRun(Action action)
        {
            if (IsHandleCreated) BeginInvoke(action);
            else action();
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Shows error texts beside controls, over Windows Forms' ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, ErrorType> types = new Dictionary<Control, ErrorType>();

        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container)
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl
        {
            get => provider.ContainerControl;
            set => provider.ContainerControl = value;
        }

        public bool HasErrors => types.Values.Any(t => t != ErrorType.None);

        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            bool none = string.IsNullOrEmpty(errorText) || errorType == ErrorType.None;
            types[control] = none ? ErrorType.None : errorType;
            provider.SetError(control, none ? "" : errorText);
        }

        public string GetError(Control control) => provider.GetError(control);

        public ErrorType GetErrorType(Control control) => types.TryGetValue(control, out ErrorType type) ? type : ErrorType.None;

        public void ClearErrors()
        {
            foreach (Control control in types.Keys.ToList()) SetError(control, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateOnly, TimeOnly }

    public class MaskSettings
    {
        public string MaskExpression { get; set; }
    }

    /// <summary>The input mask of a text editor.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool BeepOnError { get; set; }
        public MaskSettings Settings { get; } = new MaskSettings();
    }
}

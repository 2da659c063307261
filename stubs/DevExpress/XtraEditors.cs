// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.XtraEditors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The common base of the editors and labels: a control that shows one inner Windows Forms control.</summary>
    public class BaseControl : Control
    {
        private string toolTip = "";
        private ToolTipController toolTipController;
        private SuperToolTip superTip;

        public BaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; UpdateToolTip(); }
        }

        public string ToolTipTitle { get; set; }

        public ToolTipIconType ToolTipIconType { get; set; }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController = value; UpdateToolTip(); }
        }

        public SuperToolTip SuperTip
        {
            get => superTip;
            set { superTip = value; UpdateToolTip(); }
        }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public BorderStyles BorderStyle { get; set; }

        public IStyleController StyleController { get; set; }

        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        protected virtual IEnumerable<Control> ToolTipTargets => new Control[] { this }.Concat(Controls.Cast<Control>());

        private void UpdateToolTip()
        {
            string text = superTip?.ToString() ?? toolTip;
            ToolTipController controller = toolTipController ?? ToolTipController.DefaultController;
            foreach (Control target in ToolTipTargets) controller.Attach(target, text);
        }

        internal static void ApplyAppearance(AppearanceObject appearance, Control control) => appearance.ApplyTo(control);
    }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (s, e) => OnAppearanceChanged();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected virtual void OnAppearanceChanged() => Appearance.ApplyTo(this);
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A label; draws its text with the alignment and wrapping its appearance asks for.</summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            base.AutoSize = true;
        }

        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                base.AutoSize = value != LabelAutoSizeMode.None;
                AdjustSize();
            }
        }

        public bool UseMnemonic { get; set; } = true;

        public LabelImageOptions ImageOptions { get; } = new LabelImageOptions();

        public Image Image
        {
            get => ImageOptions.Image;
            set { ImageOptions.Image = value; Invalidate(); }
        }

        public ImageAlignToText ImageAlignToText { get; set; }

        public LineOrientation LineOrientation { get; set; }

        public LabelLineStyle LineStyle { get; set; }

        public bool LineVisible { get; set; }

        public bool ShowLineShadow { get; set; }

        public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

        protected override Size DefaultSize => new Size(63, 13);

        protected TextFormatFlags Flags
        {
            get
            {
                TextOptions options = Appearance.TextOptions;
                TextFormatFlags flags = TextFormatFlags.NoPadding;
                if (options.HAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                else if (options.HAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
                if (options.VAlignment == VertAlignment.Center) flags |= TextFormatFlags.VerticalCenter;
                else if (options.VAlignment == VertAlignment.Bottom) flags |= TextFormatFlags.Bottom;
                if (options.WordWrap == WordWrap.Wrap || autoSizeMode == LabelAutoSizeMode.Vertical) flags |= TextFormatFlags.WordBreak;
                if (!UseMnemonic) flags |= TextFormatFlags.NoPrefix;
                return flags;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size imageSize = ImageOptions.Image?.Size ?? Size.Empty;
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                Size wrapped = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(Math.Max(1, Width), int.MaxValue), Flags);
                return new Size(Width, Math.Max(wrapped.Height, imageSize.Height));
            }

            Size size = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, Size.Empty, Flags);
            return new Size(size.Width + imageSize.Width, Math.Max(size.Height, imageSize.Height));
        }

        private void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None || !IsHandleCreated && Parent == null) return;
            Size preferred = GetPreferredSize(Size.Empty);
            if (autoSizeMode == LabelAutoSizeMode.Horizontal) Size = new Size(preferred.Width, Height);
            else Size = preferred;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            AdjustSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = ClientRectangle;
            if (ImageOptions.Image != null)
            {
                e.Graphics.DrawImage(ImageOptions.Image, bounds.Left, bounds.Top + (bounds.Height - ImageOptions.Image.Height) / 2);
                bounds = new Rectangle(bounds.Left + ImageOptions.Image.Width, bounds.Top, Math.Max(0, bounds.Width - ImageOptions.Image.Width), bounds.Height);
            }

            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text, Font, bounds, color, Flags);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = Text });
        }
    }

    public class LabelImageOptions
    {
        public Image Image { get; set; }
        public ContentAlignment Alignment { get; set; }
    }

    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum LineOrientation { Default, Horizontal, Vertical }

    public enum LabelLineStyle { Default, Solid, Dash, Dot }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Text { get; set; }
        public string Link { get; set; }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            Cursor = Cursors.Hand;
            ForeColor = SystemColors.HotTrack;
        }
    }

    /// <summary>A button; keeps the look, image and tool tip it is given.</summary>
    public class SimpleButton : Button
    {
        private string toolTip = "";
        private ToolTipController toolTipController;
        private SuperToolTip superTip;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            ImageOptions.Changed += (s, e) =>
            {
                base.Image = ImageOptions.Image;
                base.ImageAlign = ImageOptions.Location == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                TextImageRelation = ImageOptions.Image != null && Text.Length > 0 ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
            };
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public StateAppearances AppearanceHovered { get; } = new StateAppearances();

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();

        public new Image Image
        {
            get => ImageOptions.Image;
            set => ImageOptions.Image = value;
        }

        public ImageLocation ImageLocation
        {
            get => ImageOptions.Location;
            set => ImageOptions.Location = value;
        }

        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set => SetStyle(ControlStyles.Selectable, value);
        }

        public bool AllowHtmlDraw { get; set; }

        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public DevExpress.XtraEditors.Controls.PaintStyles PaintStyle { get; set; }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; UpdateToolTip(); }
        }

        public string ToolTipTitle { get; set; }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController = value; UpdateToolTip(); }
        }

        public SuperToolTip SuperTip
        {
            get => superTip;
            set { superTip = value; UpdateToolTip(); }
        }

        private void UpdateToolTip() =>
            (toolTipController ?? ToolTipController.DefaultController).Attach(this, superTip?.ToString() ?? toolTip);
    }

    public class SimpleButtonImageOptions
    {
        private Image image;
        private ImageLocation location;

        internal event EventHandler Changed;

        public Image Image
        {
            get => image;
            set { image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public ImageLocation Location
        {
            get => location;
            set { location = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public object SvgImage { get; set; }

        public Size SvgImageSize { get; set; }

        public ImageList ImageList { get; set; }

        public int ImageIndex { get; set; } = -1;

        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>A button that stays pressed: Checked toggles on each click, one of a group at a time.</summary>
    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        public int GroupIndex { get; set; } = -1;

        public bool AllowAllUnchecked { get; set; }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (CheckButton other in Parent.Controls.OfType<CheckButton>())
                        if (other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!Checked || GroupIndex < 0 || AllowAllUnchecked) Checked = !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>An editor: holds an EditValue, shows it in an inner Windows Forms control and raises the change events.</summary>
    public class BaseEdit : BaseControl
    {
        private object editValue;
        private RepositoryItem properties;
        private bool updatingInner;
        private string errorText;
        private ErrorProvider errorProvider;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            properties.Appearance.Changed += (s, e) => properties.Appearance.ApplyTo(this);
            Size = DefaultSize;
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add => properties.CustomDisplayText += value;
            remove => properties.CustomDisplayText -= value;
        }

        public event ConvertEditValueEventHandler ParseEditValue
        {
            add => properties.ParseEditValue += value;
            remove => properties.ParseEditValue -= value;
        }

        public event ConvertEditValueEventHandler FormatEditValue
        {
            add => properties.FormatEditValue += value;
            remove => properties.FormatEditValue -= value;
        }

        protected override Size DefaultSize => new Size(100, 20);

        public RepositoryItem Properties => properties;

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValueCore(value, true);
        }

        public object OldEditValue { get; private set; }

        public bool IsModified { get; set; }

        public bool InplaceType => false;

        public virtual bool ReadOnly
        {
            get => properties.ReadOnly;
            set => properties.ReadOnly = value;
        }

        public string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value;
                if (string.IsNullOrEmpty(value) && errorProvider == null) return;
                (errorProvider ?? (errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink })).SetError(this, value ?? "");
            }
        }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        public Image ErrorImage { get; set; }

        public virtual string DisplayText => properties.GetDisplayText(editValue);

        public override string Text
        {
            get => DisplayText ?? "";
            set => EditValue = value;
        }

        /// <summary>Sets the value, raising the changing and changed events as a user's edit does.</summary>
        protected bool SetEditValueCore(object value, bool updateInner)
        {
            if (Equals(editValue, value))
            {
                if (updateInner) UpdateInnerFromValue();
                return true;
            }

            var changing = new ChangingEventArgs(editValue, value);
            if (!properties.EventsLocked) EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel || !properties.EventsLocked && !properties.RaiseEditValueChanging(this, changing))
            {
                UpdateInnerFromValue();
                return false;
            }

            OldEditValue = editValue;
            editValue = changing.NewValue;
            if (updateInner) UpdateInnerFromValue();
            if (!updateInner) IsModified = true;
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            if (properties.EventsLocked) return;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Shows the value in the inner control.</summary>
        protected void UpdateInnerFromValue()
        {
            if (updatingInner) return;
            updatingInner = true;
            try
            {
                ShowValue(properties.Format(this, editValue));
            }
            finally
            {
                updatingInner = false;
            }
        }

        /// <summary>Takes a value that the user gave in the inner control.</summary>
        protected void TakeValueFromInner(object value)
        {
            if (updatingInner) return;
            updatingInner = true;
            try
            {
                SetEditValueCore(properties.Parse(this, value), false);
            }
            finally
            {
                updatingInner = false;
            }
        }

        protected bool UpdatingInner => updatingInner;

        protected virtual void ShowValue(object value)
        {
        }

        protected virtual void OnPropertiesChanged()
        {
            UpdateInnerFromValue();
        }

        public bool DoValidate()
        {
            var args = new CancelEventArgs();
            OnValidating(args);
            if (args.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        public bool DoValidate(PopupCloseMode closeMode) => DoValidate();

        public virtual void Reset() => EditValue = null;

        public void SendKey(object message, KeyEventArgs e) => OnKeyDown(e);

        public virtual void SelectAll()
        {
        }

        public void RefreshEditValue() => UpdateInnerFromValue();

        public void ForceInitialize() => UpdateInnerFromValue();

        public bool IsEditorActive => ContainsFocus;

        public virtual string EditorTypeName => GetType().Name;

        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo => new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo(this);

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            properties.RaiseEnter(this);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(this);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            properties.RaiseValidating(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
        }

        /// <summary>Hands an inner control's key, focus and mouse events on as the editor's own.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            foreach (Control child in Controls) child.Enabled = Enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A text editor over a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        private readonly Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };

        public TextEdit()
        {
            InnerControl = CreateInnerControl();
            InnerControl.Dock = DockStyle.Fill;
            Controls.Add(InnerControl);
            Controls.Add(buttonPanel);
            InnerControl.TextChanged += (s, e) => OnInnerTextChanged();
            Forward(InnerControl);
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        /// <summary>The Windows Forms control that shows and takes the text.</summary>
        protected internal Control InnerControl { get; }

        protected Panel ButtonPanel => buttonPanel;

        public TextBox MaskBox => InnerControl as TextBox;

        protected virtual Control CreateInnerControl() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        protected virtual void OnInnerTextChanged()
        {
            if (UpdatingInner) return;
            string text = InnerControl.Text;
            if (text.Length == 0 && (EditValue == null || EditValue is DBNull)) return;
            TakeValueFromInner(text);
        }

        protected override void ShowValue(object value)
        {
            InnerControl.Text = value == null || value is DBNull ? "" : Properties.GetDisplayText(value);
        }

        public override string Text
        {
            get => InnerControl.Text;
            set => EditValue = value;
        }

        protected override void OnPropertiesChanged()
        {
            if (InnerControl is TextBox box)
            {
                box.ReadOnly = Properties.ReadOnly;
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                box.PasswordChar = Properties.PasswordChar;
                box.CharacterCasing = Properties.CharacterCasing;
            }

            base.OnPropertiesChanged();
        }

        public override void SelectAll() => MaskBox?.SelectAll();

        public int SelectionStart
        {
            get => MaskBox?.SelectionStart ?? 0;
            set { if (MaskBox != null) MaskBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get => MaskBox?.SelectionLength ?? 0;
            set { if (MaskBox != null) MaskBox.SelectionLength = value; }
        }

        public string SelectedText
        {
            get => MaskBox?.SelectedText ?? "";
            set { if (MaskBox != null) MaskBox.SelectedText = value; }
        }

        public void DeselectAll() => MaskBox?.DeselectAll();

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InnerControl.Focus();
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            if (InnerControl is TextBox box)
            {
                box.Multiline = true;
                box.AcceptsReturn = true;
                box.ScrollBars = ScrollBars.Vertical;
            }
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        protected override Size DefaultSize => new Size(100, 96);
    }

    /// <summary>A text editor with buttons at its side.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            Properties.Buttons.Changed += (s, e) => BuildButtons();
            BuildButtons();
        }

        public event ButtonPressedEventHandler ButtonClick
        {
            add => Properties.ButtonClick += value;
            remove => Properties.ButtonClick -= value;
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add => Properties.ButtonPressed += value;
            remove => Properties.ButtonPressed -= value;
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        /// <summary>Presses a button as a click on it does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button != null && button.Enabled) OnButtonClick(button);
        }

        protected virtual void OnButtonClick(EditorButton button) => Properties.RaiseButtonClick(this, button);

        private void BuildButtons()
        {
            if (ButtonPanel == null) return;
            ButtonPanel.Controls.Clear();
            int width = 0;
            if (Properties.ShowButtons)
                foreach (EditorButton editorButton in Properties.Buttons.Reverse())
                {
                    if (!editorButton.Visible) continue;
                    EditorButton captured = editorButton;
                    var button = new Button
                    {
                        Text = editorButton.DisplayText,
                        Dock = DockStyle.Left,
                        Width = editorButton.Width > 0 ? editorButton.Width : Math.Max(20, TextRenderer.MeasureText(editorButton.DisplayText, Font).Width + 8),
                        Enabled = editorButton.Enabled,
                        TabStop = false,
                        Image = editorButton.ImageOptions.Image,
                        FlatStyle = FlatStyle.System,
                        Tag = editorButton
                    };
                    button.Click += (s, e) => OnButtonClick(captured);
                    button.MouseDown += (s, e) =>
                    {
                        Point point = PointToClient(((Control)s).PointToScreen(e.Location));
                        OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta));
                    };
                    ButtonPanel.Controls.Add(button);
                    width += button.Width;
                }

            ButtonPanel.Width = width;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BuildButtons();
            if (InnerControl is TextBox box)
            {
                box.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
                box.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            }
        }
    }

    /// <summary>A button editor that opens a drop-down.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public event CloseUpEventHandler CloseUp
        {
            add => Properties.CloseUp += value;
            remove => Properties.CloseUp -= value;
        }

        public event EventHandler Popup
        {
            add => Properties.Popup += value;
            remove => Properties.Popup -= value;
        }

        public event CancelEventHandler QueryPopUp
        {
            add => Properties.QueryPopUp += value;
            remove => Properties.QueryPopUp -= value;
        }

        public event EventHandler Closed;

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        public bool IsPopupOpen { get; protected set; }

        /// <summary>The drop-downs here are tool strip drop-downs, not forms, so there is no popup form.</summary>
        public DevExpress.XtraEditors.Popup.PopupBaseForm GetPopupEditForm() => null;

        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly || !Properties.RaiseQueryPopUp(this)) return;
            IsPopupOpen = true;
            OpenDropDown();
        }

        protected virtual void OnPopupClosing(CloseUpEventArgs e)
        {
        }

        public virtual void ClosePopup()
        {
            if (!IsPopupOpen) return;
            IsPopupOpen = false;
            CloseDropDown();
            CloseUpEventArgs args = Properties.RaiseCloseUp(this, EditValue);
            OnPopupClosing(args);
            if (args.AcceptValue && !Equals(args.Value, EditValue)) TakeValueFromInner(args.Value);
            Closed?.Invoke(this, EventArgs.Empty);
        }

        public void CancelPopup()
        {
            IsPopupOpen = false;
            CloseDropDown();
            Closed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OpenDropDown()
        {
        }

        protected virtual void CloseDropDown()
        {
        }

        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down)
            {
                if (IsPopupOpen) ClosePopup();
                else ShowPopup();
            }

            base.OnButtonClick(button);
        }
    }

    /// <summary>A combo box editor over a ComboBox.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => OnComboSelectedIndexChanged();
            Combo.DropDown += (s, e) => { IsPopupOpen = true; Properties.RaiseQueryPopUp(this); };
            Combo.DropDownClosed += (s, e) => { if (IsPopupOpen) ClosePopup(); };
            Properties.Items.CollectionChanged += (s, e) => FillItems();
            Combo.DrawMode = DrawMode.OwnerDrawFixed;
            Combo.DrawItem += OnComboDrawItem;
            FillItems();
        }

        private void OnComboDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            object item = Combo.Items[e.Index];
            var args = new ListBoxDrawItemEventArgs(e.Graphics, Properties.Appearance, e.Bounds, item, e.Index, e.State);
            Properties.RaiseDrawItem(this, args);
            if (args.Handled) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, Properties.GetDisplayText(item), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected ComboBox Combo => (ComboBox)InnerControl;

        protected override Control CreateInnerControl() => new ComboBox { FlatStyle = FlatStyle.Flat, IntegralHeight = false };

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get => SelectedIndex >= 0 ? EditValue : null;
            set => EditValue = value;
        }

        private void FillItems()
        {
            if (Combo == null) return;
            UpdatingFill = true;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (object item in Properties.Items) Combo.Items.Add(item ?? "");
            Combo.Sorted = Properties.Sorted;
            Combo.EndUpdate();
            UpdatingFill = false;
            UpdateInnerFromValue();
        }

        private bool UpdatingFill { get; set; }

        private void OnComboSelectedIndexChanged()
        {
            if (UpdatingInner || UpdatingFill) return;
            int index = Combo.SelectedIndex;
            if (index >= 0) TakeValueFromInner(Combo.Items[index]);
        }

        protected override void OnInnerTextChanged()
        {
            if (UpdatingFill || Combo.DropDownStyle == ComboBoxStyle.DropDownList) return;
            if (Combo.SelectedIndex < 0) base.OnInnerTextChanged();
        }

        protected override void ShowValue(object value)
        {
            if (Combo == null) return;
            int index = value == null ? -1 : Combo.Items.IndexOf(value);
            if (index < 0 && value != null)
                for (int i = 0; i < Combo.Items.Count; i++)
                    if (Equals(Combo.Items[i]?.ToString(), value.ToString())) index = i;
            if (Combo.DropDownStyle == ComboBoxStyle.DropDownList || index >= 0) Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = value == null ? "" : Properties.GetDisplayText(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Properties.EventsLocked) return;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            if (InnerControl is ComboBox combo)
            {
                combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
                combo.Enabled = !Properties.ReadOnly && Enabled;
                Properties.ShowButtons = false;
            }

            base.OnPropertiesChanged();
        }

        protected override void OpenDropDown() => Combo.DroppedDown = true;

        protected override void CloseDropDown() => Combo.DroppedDown = false;

        public override string Text
        {
            get => InnerControl.Text;
            set => EditValue = value;
        }
    }

    /// <summary>The base of the lookup editors: the value is a row's ValueMember, the text its DisplayMember.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private bool filling;

        public LookUpEditBase()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (filling || UpdatingInner) return;
                int index = Combo.SelectedIndex;
                IList rows = Properties.Rows;
                if (index >= 0 && index < rows.Count) TakeValueFromInner(Properties.ValueOf(rows[index]));
            };
            Combo.DropDown += (s, e) => { IsPopupOpen = true; Properties.RaiseQueryPopUp(this); };
            Combo.DropDownClosed += (s, e) => { if (IsPopupOpen) ClosePopup(); };
            FillRows();
        }

        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        protected ComboBox Combo => (ComboBox)InnerControl;

        protected override Control CreateInnerControl() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, IntegralHeight = false };

        public int ItemIndex
        {
            get
            {
                IList rows = Properties.Rows;
                for (int i = 0; i < rows.Count; i++)
                    if (Equals(Properties.ValueOf(rows[i]), EditValue)) return i;
                return -1;
            }
            set
            {
                IList rows = Properties.Rows;
                EditValue = value >= 0 && value < rows.Count ? Properties.ValueOf(rows[value]) : null;
            }
        }

        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);

        public object GetColumnValue(string fieldName)
        {
            object row = GetSelectedDataRow();
            if (row == null) return null;
            return TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row);
        }

        private void FillRows()
        {
            if (Combo == null) return;
            filling = true;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (object row in Properties.Rows) Combo.Items.Add(Properties.DisplayOf(row) ?? "");
            Combo.EndUpdate();
            filling = false;
        }

        protected override void ShowValue(object value)
        {
            if (Combo == null) return;
            filling = true;
            Combo.SelectedIndex = Math.Min(ItemIndex, Combo.Items.Count - 1);
            filling = false;
        }

        protected override void OnInnerTextChanged()
        {
        }

        protected override void OnPropertiesChanged()
        {
            Properties.ShowButtons = false;
            FillRows();
            base.OnPropertiesChanged();
            if (InnerControl is ComboBox combo) combo.Enabled = !Properties.ReadOnly && Enabled;
        }

        protected override void OpenDropDown() => Combo.DroppedDown = true;

        protected override void CloseDropDown() => Combo.DroppedDown = false;

        public override string Text
        {
            get => EditValue == null ? "" : Convert.ToString(Properties.GetDisplayValueByKeyValue(EditValue) ?? EditValue);
            set => EditValue = Properties.GetKeyValueByDisplayValue(value) ?? value;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
    }

    /// <summary>A drop-down of check boxes; the value is the checked items' values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        private ToolStripDropDown dropDown;
        private CheckedListBox list;

        public CheckedComboBoxEdit()
        {
            Properties.Items.CollectionChanged += (s, e) => UpdateInnerFromValue();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                Properties.CheckFromText(value);
                SetEditValueCore(Properties.CheckedText(), true);
            }
        }

        public void CheckAll() => SetAll(CheckState.Checked);

        public void SetEditValue(object value) => EditValue = value;

        public void RefreshEditValue(bool notify) => SetEditValueCore(Properties.CheckedText(), true);

        private void SetAll(CheckState state)
        {
            foreach (CheckedListBoxItem item in Properties.Items) item.CheckState = state;
            SetEditValueCore(Properties.CheckedText(), true);
        }

        protected override void ShowValue(object value) => InnerControl.Text = Properties.GetDisplayText(value);

        protected override void OnInnerTextChanged()
        {
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl is TextBox box) box.ReadOnly = true;
        }

        protected override void OpenDropDown()
        {
            list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState);
            list.ItemCheck += (s, e) =>
            {
                var item = (CheckedListBoxItem)list.Items[e.Index];
                item.CheckState = e.NewValue;
                Properties.RaiseItemCheck(this, e.Index, e.NewValue);
                BeginInvoke((Action)(() => TakeValueFromInner(Properties.CheckedText())));
            };
            list.Size = new Size(Math.Max(Width, 120), Math.Min(200, Math.Max(1, Properties.Items.Count) * 18 + 4));
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty });
            dropDown.Closed += (s, e) => { if (IsPopupOpen) ClosePopup(); };
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void CloseDropDown()
        {
            ToolStripDropDown current = dropDown;
            dropDown = null;
            current?.Close();
            current?.Dispose();
        }
    }

    /// <summary>A number editor over a NumericUpDown.</summary>
    public class SpinEdit : TextEdit
    {
        public SpinEdit()
        {
            Spin.ValueChanged += (s, e) => { if (!UpdatingInner) TakeValueFromInner(Spin.Value); };
            base.EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        protected NumericUpDown Spin => (NumericUpDown)InnerControl;

        protected override Control CreateInnerControl() => new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        public decimal Value
        {
            get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value == null || value is DBNull ? value : (object)Clamp(Convert.ToDecimal(value));
        }

        private decimal Clamp(decimal value)
        {
            if (Properties.MinValue == 0 && Properties.MaxValue == 0) return value;
            return Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, value));
        }

        protected override void OnInnerTextChanged()
        {
        }

        protected override void ShowValue(object value)
        {
            if (Spin == null) return;
            decimal number = value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
            Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, number));
        }

        protected override void OnPropertiesChanged()
        {
            if (InnerControl is NumericUpDown spin)
            {
                bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
                spin.Minimum = limited ? Properties.MinValue : decimal.MinValue;
                spin.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
                spin.Increment = Properties.Increment;
                spin.DecimalPlaces = Properties.IsFloatValue ? DecimalPlacesOf(Properties.Increment) : 0;
                spin.ReadOnly = Properties.ReadOnly;
                Properties.ShowButtons = false;
            }

            base.OnPropertiesChanged();
        }

        private static int DecimalPlacesOf(decimal value)
        {
            int places = (decimal.GetBits(value)[3] >> 16) & 0xFF;
            return Math.Max(2, places);
        }
    }

    /// <summary>A check box editor; the value is Checked, or the checked and unchecked values its settings name.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;
        private RadioButton radio;

        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = true, TextAlign = ContentAlignment.MiddleLeft };
            box.CheckStateChanged += (s, e) => OnBoxChanged(box.CheckState);
            Forward(box);
            Controls.Add(box);
            base.EditValue = Properties.ValueUnchecked;
            OnPropertiesChanged();
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override Size DefaultSize => new Size(75, 19);

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked;
        }

        public CheckState CheckState
        {
            get
            {
                if (Equals(EditValue, Properties.ValueChecked) || EditValue is bool b && b && Properties.ValueChecked is bool) return CheckState.Checked;
                if (Equals(EditValue, Properties.ValueUnchecked) || EditValue is bool) return CheckState.Unchecked;
                return Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            }
            set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        private void OnBoxChanged(CheckState state)
        {
            if (UpdatingInner) return;
            TakeValueFromInner(state == CheckState.Checked ? Properties.ValueChecked : state == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed);
        }

        protected override void ShowValue(object value)
        {
            CheckState state = CheckState;
            box.CheckState = state;
            if (radio != null) radio.Checked = state == CheckState.Checked;
        }

        protected override void OnEditValueChanged()
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>())
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
            base.OnEditValueChanged();
            if (Properties.EventsLocked) return;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            if (box == null) return;
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            box.ThreeState = Properties.AllowGrayed;
            if (Properties.IsRadio && radio == null)
            {
                radio = new RadioButton { Dock = DockStyle.Fill, AutoCheck = false, TextAlign = ContentAlignment.MiddleLeft };
                radio.Click += (s, e) => { if (!Properties.ReadOnly) Checked = Properties.RadioGroupIndex >= 0 || !Checked; };
                Forward(radio);
                Controls.Add(radio);
                box.Visible = false;
            }

            if (radio != null) radio.Text = Properties.Caption;
            if (Properties.AutoWidth) Width = TextRenderer.MeasureText(Properties.Caption ?? "", Font).Width + 24;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>A group of radio buttons; the value is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill };

        public RadioGroup()
        {
            Controls.Add(panel);
            Properties.Items.CollectionChanged += (s, e) => BuildItems();
        }

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        public int SelectedIndex
        {
            get => Properties.Items.GetItemIndexByValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        /// <summary>The bounds of an item's radio button within the group.</summary>
        public Rectangle GetItemRectangle(int index)
        {
            if (index < 0 || index >= Properties.Items.Count) return Rectangle.Empty;
            RadioButton button = panel.Controls.OfType<RadioButton>().FirstOrDefault(b => b.Tag == Properties.Items[index]);
            if (button == null) return Rectangle.Empty;
            Rectangle bounds = button.Bounds;
            bounds.Offset(panel.Location);
            return bounds;
        }

        private void BuildItems()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            int count = Properties.Items.Count;
            int columns = Properties.Columns > 0 ? Properties.Columns : 1;
            panel.ColumnCount = columns;
            panel.RowCount = Math.Max(1, (count + columns - 1) / columns);
            panel.ColumnStyles.Clear();
            panel.RowStyles.Clear();
            for (int c = 0; c < columns; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < panel.RowCount; r++) panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / panel.RowCount));
            for (int i = 0; i < count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoCheck = false, Dock = DockStyle.Fill, Tag = item };
                button.Click += (s, e) => { if (!Properties.ReadOnly) TakeValueFromInner(item.Value); };
                Forward(button);
                panel.Controls.Add(button, i % columns, i / columns);
            }

            panel.ResumeLayout();
            UpdateInnerFromValue();
        }

        protected override void ShowValue(object value)
        {
            foreach (RadioButton button in panel.Controls.OfType<RadioButton>())
                button.Checked = Equals(((RadioGroupItem)button.Tag).Value, value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Properties.EventsLocked) return;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>An image editor over a PictureBox.</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill };

        public PictureEdit()
        {
            Controls.Add(box);
            Forward(box);
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        public Image Image
        {
            get => EditValue as Image;
            set => EditValue = value;
        }

        protected override void ShowValue(object value)
        {
            box.Image = value as Image ?? (value is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(bytes)) : null);
        }

        protected override void OnPropertiesChanged()
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchImage: box.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze: box.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: box.SizeMode = PictureBoxSizeMode.Normal; break;
            }

            base.OnPropertiesChanged();
        }
    }

    /// <summary>A color editor: the value is a Color, chosen in a ColorDialog from its button.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();

        public Color Color
        {
            get => EditValue is Color color ? color : EditValue is int argb ? Color.FromArgb(argb) : Color.Empty;
            set => EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value;
        }

        protected override void ShowValue(object value)
        {
            InnerControl.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            InnerControl.Text = Color.IsEmpty ? "" : Color.Name;
        }

        protected override void OnInnerTextChanged()
        {
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl is TextBox box) box.ReadOnly = true;
        }

        protected override void OpenDropDown()
        {
            using (var dialog = new ColorDialog { Color = Color, FullOpen = Properties.ShowCustomColors })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    TakeValueFromInner(Properties.StoreColorAsInteger ? (object)dialog.Color.ToArgb() : dialog.Color);
            }

            IsPopupOpen = false;
        }
    }

    public class ColorPickEdit : ColorEdit
    {
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
    }

    /// <summary>A container that a popup container editor shows as its drop-down.</summary>
    public class PopupContainerControl : Panel
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        private ToolStripDropDown dropDown;

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        protected override void OpenDropDown()
        {
            PopupContainerControl content = Properties.PopupControl;
            if (content == null) return;
            content.OwnerEdit = this;
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
            dropDown.Closed += (s, e) => { if (IsPopupOpen) ClosePopup(); };
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void CloseDropDown()
        {
            ToolStripDropDown current = dropDown;
            dropDown = null;
            current?.Close();
        }
    }

    /// <summary>A group box with a caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => Invalidate();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public bool ShowCaption { get; set; } = true;

        public Locations CaptionLocation { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public GroupElementLocation GroupStyle { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);
    }

    public enum GroupElementLocation { Default, Light, Standard, Title, Card }

    /// <summary>A panel with a border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);
    }

    public class XtraScrollableControl : ScrollableControl
    {
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>One of the two panels of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);
    }

    /// <summary>Two panels with a splitter between them, over a SplitContainer.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer container = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private SplitPanelVisibility panelVisibility;
        private int splitterPosition;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            container.Panel1.Controls.Add(Panel1);
            container.Panel2.Controls.Add(Panel2);
            Controls.Add(container);
        }

        public SplitGroupPanel Panel1 { get; }

        public SplitGroupPanel Panel2 { get; }

        /// <summary>True when the panels stand side by side.</summary>
        public bool Horizontal
        {
            get => container.Orientation == Orientation.Vertical;
            set => container.Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set
            {
                fixedPanel = value;
                container.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 :
                    value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }

        /// <summary>The splitter's distance from the first panel's edge; kept until the control is large enough to take it.</summary>
        public int SplitterPosition
        {
            get => splitterPosition > 0 ? splitterPosition : container.SplitterDistance;
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set
            {
                panelVisibility = value;
                container.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                container.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public bool ShowCaption { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public void BeginInit() => SuspendLayout();

        public void EndInit()
        {
            ResumeLayout(false);
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int extent = Horizontal ? container.Width : container.Height;
            if (splitterPosition > container.Panel1MinSize && splitterPosition < extent - container.Panel2MinSize - container.SplitterWidth)
                container.SplitterDistance = splitterPosition;
        }
    }

    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public FormIconOptions IconOptions { get; } = new FormIconOptions();

        public DefaultBoolean AllowFormGlass { get; set; }

        public bool ShowMdiChildCaptionInParentTitle { get; set; }
    }

    public class FormIconOptions
    {
        public Icon Icon { get; set; }
        public Image Image { get; set; }
        public bool ShowIcon { get; set; } = true;
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    /// <summary>The form a message or input box shows.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
    }

    public delegate void XtraMessageShowingEventHandler(object sender, XtraMessageShowingArgs e);

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraMessageBoxForm form, XtraMessageBoxArgs messageBoxArgs)
        {
            Form = form;
            MessageBoxArgs = messageBoxArgs;
        }

        public XtraMessageBoxForm Form { get; }
        public XtraMessageBoxArgs MessageBoxArgs { get; }
        public Control.ControlCollection Controls => Form.Controls;
        public Button[] Buttons => Form.Controls.OfType<Button>().ToArray();
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs()
        {
        }

        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public event XtraMessageShowingEventHandler Showing;

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public int AutoCloseOptions { get; set; }

        internal void RaiseShowing(XtraMessageBoxForm form) => Showing?.Invoke(this, new XtraMessageShowingArgs(form, this));
    }

    /// <summary>Message boxes, shown with Windows Forms' MessageBox.</summary>
    public static class XtraMessageBox
    {
        public static bool AllowCustomLookAndFeel { get; set; }

        public static DefaultBoolean AllowHtmlText { get; set; }

        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);

        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);

        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(text, caption, buttons, icon, defaultButton);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            DialogResult[] buttons = args.Buttons ?? new[] { DialogResult.OK };
            MessageBoxButtons kind =
                buttons.Contains(DialogResult.Yes) && buttons.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel :
                buttons.Contains(DialogResult.Yes) ? MessageBoxButtons.YesNo :
                buttons.Contains(DialogResult.Retry) ? MessageBoxButtons.RetryCancel :
                buttons.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            return MessageBox.Show(args.Owner, args.Text, args.Caption, kind);
        }
    }

    public class XtraInputBoxArgs : XtraMessageBoxArgs
    {
        public XtraInputBoxArgs()
        {
        }

        public XtraInputBoxArgs(IWin32Window owner, string prompt, string title, object defaultResponse)
        {
            Owner = owner;
            Prompt = prompt;
            Caption = title;
            DefaultResponse = defaultResponse;
        }

        public XtraInputBoxArgs(IWin32Window owner, string prompt, string caption, object defaultResponse, DialogResult[] buttons, Icon icon,
            int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound beepSound)
            : base(owner, prompt, caption, buttons, icon, defaultButtonIndex)
        {
            DefaultResponse = defaultResponse;
            AllowHtmlText = allowHtmlText;
            BeepSound = beepSound;
        }

        public MessageBeepSound BeepSound { get; set; }

        public string Prompt
        {
            get => Text;
            set => Text = value;
        }

        public object DefaultResponse { get; set; }
        public BaseEdit Editor { get; set; }
        public DialogResult[] DefaultButtonIndexes { get; set; }
    }

    /// <summary>The form that an input box shows: a prompt, an editor and OK and Cancel.</summary>
    public class XtraInputBoxForm : XtraMessageBoxForm
    {
        public XtraInputBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
        }

        public BaseEdit Editor { get; private set; }

        public object ShowInputBoxDialog(XtraInputBoxArgs args)
        {
            Text = args.Caption ?? "";
            var prompt = new Label { Text = args.Prompt ?? "", Location = new Point(12, 12), AutoSize = true };
            Editor = args.Editor ?? new TextEdit();
            Editor.EditValue = args.DefaultResponse;
            Editor.SetBounds(12, 36, ClientSize.Width - 24, 22);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(ClientSize.Width - 174, 72), Size = new Size(75, 23) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(ClientSize.Width - 87, 72), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { prompt, Editor, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            args.RaiseShowing(this);
            return ShowDialog(args.Owner) == DialogResult.OK ? Editor.EditValue : null;
        }
    }

    public static class XtraInputBox
    {
        public static string Show(string prompt, string title, string defaultResponse) =>
            Show(new XtraInputBoxArgs(null, prompt, title, defaultResponse)) as string;

        public static string Show(IWin32Window owner, string prompt, string title, string defaultResponse) =>
            Show(new XtraInputBoxArgs(owner, prompt, title, defaultResponse)) as string;

        public static object Show(XtraInputBoxArgs args)
        {
            using (var form = new XtraInputBoxForm())
                return form.ShowInputBoxDialog(args);
        }
    }

    /// <summary>The common base of the file and folder dialogs.</summary>
    public abstract class XtraCommonDialog : Component
    {
        public string Title { get; set; }

        public abstract string FileName { get; set; }

        public DialogResult ShowDialog() => ShowDialog(null);

        public abstract DialogResult ShowDialog(IWin32Window owner);
    }

    public abstract class FileDialogBase : XtraCommonDialog
    {
        public override string FileName { get; set; } = "";
        public string[] FileNames { get; protected set; } = new string[0];
        public string Filter { get; set; } = "";
        public int FilterIndex { get; set; } = 1;
        public string InitialDirectory { get; set; } = "";
        public bool RestoreDirectory { get; set; }
        public string DefaultExt { get; set; } = "";
        public bool AddExtension { get; set; } = true;
        public bool CheckFileExists { get; set; }
        public bool CheckPathExists { get; set; } = true;

        protected DialogResult Run(FileDialog dialog, IWin32Window owner)
        {
            dialog.FileName = FileName ?? "";
            dialog.Filter = Filter ?? "";
            dialog.FilterIndex = FilterIndex;
            dialog.InitialDirectory = InitialDirectory ?? "";
            dialog.RestoreDirectory = RestoreDirectory;
            dialog.DefaultExt = DefaultExt ?? "";
            dialog.AddExtension = AddExtension;
            dialog.CheckFileExists = CheckFileExists;
            dialog.CheckPathExists = CheckPathExists;
            if (!string.IsNullOrEmpty(Title)) dialog.Title = Title;
            DialogResult result = dialog.ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                FileName = dialog.FileName;
                FileNames = dialog.FileNames;
                FilterIndex = dialog.FilterIndex;
            }

            return result;
        }
    }

    public class XtraOpenFileDialog : FileDialogBase
    {
        public XtraOpenFileDialog()
        {
            CheckFileExists = true;
        }

        public bool Multiselect { get; set; }
        public bool ReadOnlyChecked { get; set; }

        public override DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new OpenFileDialog { Multiselect = Multiselect, ReadOnlyChecked = ReadOnlyChecked })
                return Run(dialog, owner);
        }
    }

    public class XtraSaveFileDialog : FileDialogBase
    {
        public DefaultBoolean CreatePrompt { get; set; }
        public bool OverwritePrompt { get; set; } = true;
        public bool ShowOverwritePrompt { get; set; } = true;

        public override DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new SaveFileDialog { CreatePrompt = CreatePrompt == DefaultBoolean.True, OverwritePrompt = OverwritePrompt && ShowOverwritePrompt })
                return Run(dialog, owner);
        }
    }

    public class XtraFolderBrowserDialog : XtraCommonDialog
    {
        public string SelectedPath { get; set; } = "";
        public string Description { get; set; } = "";
        public bool ShowNewFolderButton { get; set; } = true;
        public Environment.SpecialFolder RootFolder { get; set; } = Environment.SpecialFolder.Desktop;
        public DevExpress.XtraDialogs.FolderBrowserDialogStyle DialogStyle { get; set; }

        public override string FileName
        {
            get => SelectedPath;
            set => SelectedPath = value;
        }

        public override DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = SelectedPath ?? "", Description = Description ?? Title ?? "", ShowNewFolderButton = ShowNewFolderButton, RootFolder = RootFolder })
            {
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PaintStyles { Default, Light }
}

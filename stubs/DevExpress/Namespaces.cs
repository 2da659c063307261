// Replacement for DevExpress's WinForms controls, written from this add-in's calls: the smaller namespaces its files name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraDialogs
{
    public enum FolderBrowserDialogStyle { Default, Compact, Wide }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image, kept as its text.</summary>
    public class SvgImage
    {
        public SvgImage(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool FormSkinsEnabled { get; private set; }

        public static void EnableFormSkins() => FormSkinsEnabled = true;
    }
}

namespace DevExpress.Mvvm
{
    /// <summary>A base for objects that tell when a property changes.</summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Checks text against a regular-expression mask.</summary>
    public class RegExpMaskManager
    {
        private readonly System.Text.RegularExpressions.Regex regex;

        public RegExpMaskManager(string mask)
        {
            regex = new System.Text.RegularExpressions.Regex("^(" + mask + ")$");
        }

        public bool IsMatch(string text) => regex.IsMatch(text ?? "");
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>An editor of a filter string.</summary>
    public class FilterControl : Control
    {
        public string FilterString { get; set; }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>Keeps the custom functions that expressions can call by name.</summary>
    public abstract class CriteriaOperator
    {
        private static readonly Dictionary<string, ICustomFunctionOperator> Functions = new Dictionary<string, ICustomFunctionOperator>(StringComparer.OrdinalIgnoreCase);

        public static void RegisterCustomFunction(ICustomFunctionOperator function) => Functions[function.Name] = function;

        public static void RegisterCustomFunctions(IEnumerable<ICustomFunctionOperator> functions)
        {
            foreach (ICustomFunctionOperator function in functions) RegisterCustomFunction(function);
        }

        public static bool UnregisterCustomFunction(string name) => Functions.Remove(name);

        public static ICustomFunctionOperator GetCustomFunction(string name) => Functions.TryGetValue(name, out ICustomFunctionOperator function) ? function : null;
    }
}

namespace DevExpress.XtraReports.Expressions
{
    /// <summary>Registers functions for report expressions.</summary>
    public static class CustomFunctions
    {
        public static void Register(params ICustomFunctionOperator[] functions) => CriteriaOperator.RegisterCustomFunctions(functions);
    }
}

namespace DevExpress.XtraGrid.Views.Blending
{
    /// <summary>Blends a grid's colors with a background; kept, not drawn.</summary>
    public class XtraGridBlending : Component
    {
        public GridControl GridControl { get; set; }
        public bool Enabled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Base
{
    /// <summary>A control that tells a layout its size limits.</summary>
    public interface IXtraResizableControl
    {
        Size MinSize { get; }
        Size MaxSize { get; }
        bool IsCaptionVisible { get; }
        event EventHandler Changed;
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows a small wait form while long work runs.</summary>
    public static class SplashScreenManager
    {
        private static Form waitForm;

        public static bool IsSplashFormVisible => waitForm != null && waitForm.Visible;

        public static void ShowDefaultWaitForm(string caption = "Please Wait", string description = "Loading...")
        {
            CloseForm();
            waitForm = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(240, 60),
                Text = caption,
                ShowInTaskbar = false,
                TopMost = true
            };
            waitForm.Controls.Add(new Label { Text = description, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            waitForm.Show();
            waitForm.Refresh();
        }

        public static void CloseForm() => CloseForm(false);

        public static void CloseForm(bool throwException)
        {
            waitForm?.Close();
            waitForm?.Dispose();
            waitForm = null;
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Paints an editor; the editors here paint through their Windows Forms controls.</summary>
    public class BaseEditPainter
    {
    }

    public class ButtonEditPainter : BaseEditPainter
    {
    }

    public class PopupContainerEditPainter : ButtonEditPainter
    {
    }

    /// <summary>What a hit test finds on an editor button.</summary>
    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(DevExpress.XtraEditors.Controls.EditorButton button, Rectangle bounds)
        {
            Button = button;
            Bounds = bounds;
        }

        public DevExpress.XtraEditors.Controls.EditorButton Button { get; }
        public Rectangle Bounds { get; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public enum EditHitTest { None, Button, MaskBox, PictureEdit, Glyph }

    public class EditHitInfo
    {
        public Point HitPoint { get; set; }
        public EditHitTest HitTest { get; set; }
        public object HitObject { get; set; }
    }

    /// <summary>Finds what lies under a point of an editor.</summary>
    public class BaseEditViewInfo
    {
        private readonly BaseEdit owner;

        internal BaseEditViewInfo(BaseEdit owner)
        {
            this.owner = owner;
        }

        public BaseEdit OwnerEdit => owner;

        public EditHitInfo CalcHitInfo(Point point)
        {
            var info = new EditHitInfo { HitPoint = point };
            foreach (Control child in owner.Controls)
            {
                Rectangle area = child.Bounds;
                if (!child.Visible || !area.Contains(point)) continue;
                foreach (Control part in child.Controls)
                {
                    Rectangle bounds = new Rectangle(child.Left + part.Left, child.Top + part.Top, part.Width, part.Height);
                    if (part.Tag is DevExpress.XtraEditors.Controls.EditorButton button && bounds.Contains(point))
                    {
                        info.HitTest = EditHitTest.Button;
                        info.HitObject = new DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs(button, bounds);
                        return info;
                    }
                }

                info.HitTest = EditHitTest.MaskBox;
            }

            return info;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        internal ButtonEditViewInfo(BaseEdit owner) : base(owner)
        {
        }
    }

    public class PopupContainerEditViewInfo : ButtonEditViewInfo
    {
        internal PopupContainerEditViewInfo(BaseEdit owner) : base(owner)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>An editor registered by name with its settings, view info and painter types.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, DevExpress.XtraEditors.Drawing.BaseEditPainter painter, bool designTimeVisible)
        {
            Name = name;
            EditorType = editorType;
            RepositoryType = repositoryType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
        }

        public string Name { get; }
        public Type EditorType { get; }
        public Type RepositoryType { get; }
        public Type ViewInfoType { get; }
        public DevExpress.XtraEditors.Drawing.BaseEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
    }

    public class EditorClassInfoCollection : System.Collections.ObjectModel.Collection<EditorClassInfo>
    {
        public EditorClassInfo this[string name] => System.Linq.Enumerable.FirstOrDefault(this, info => info.Name == name);
    }

    /// <summary>The editors known by name.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        internal sealed partial class CachedDelegates
        {
            public static Action<CheckEdit> OtherCheckBoxAction;
            public static Func<CheckEdit, bool> CheckBoxPredicate;
            public static Func<Control, bool> EditorControlFilter;
            public static Func<EditorButton, bool> EditorButtonFilter;

            /// <summary>
            /// The editor's ellipsis button, the one that opens its dialog.
            /// </summary>
            internal bool IsTargetButton(EditorButton button) => button.Kind == ButtonPredefines.Ellipsis;

            /// <summary>
            /// Unchecks a check box of the group other than the one just checked.
            /// </summary>
            internal void ApplyToOtherCheckBox(CheckEdit checkBox) => checkBox.Checked = false;

            internal bool TestCheckBox(CheckEdit checkBox) => !checkBox.Checked;

            internal bool IsEditorControl(Control control) => control is ButtonEdit;
        }

        public static void AttachToolTip(this BaseControl control, ToolTipController toolTipController, BaseControl sourceControl, params string[] args) =>
            SetFormattedToolTip(control, toolTipController, sourceControl, args);

        public static XtraOpenFileDialog CreateOpenFileDialog(string title, string fileName) =>
            new XtraOpenFileDialog { Title = title, FileName = fileName ?? "" };

        public static XtraOpenFileDialog WithTitleAndFilter(this XtraOpenFileDialog dialog, string title, string filter)
        {
            dialog.Title = title;
            dialog.Filter = filter;
            return dialog;
        }

        public static void SetFocus(this Control control) => control.Focus();

        /// <summary>
        /// Call sites for dynamic member reads, each made once on first use.
        /// </summary>
        internal static class DynamicCallSites
        {
            public static CallSite<Func<CallSite, object, object>> DynamicCallSiteOne;

            public static CallSite<Func<CallSite, object, object>> DynamicCallSiteTwo;

            public static CallSite<Func<CallSite, object, object>> DynamicCallSiteThree;
        }
    }
}

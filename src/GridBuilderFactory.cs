using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class GridBuilderFactory
    {
        internal static GridNavigatorSetup<T> Create<T>(ColumnView view, Document document = null, bool enableGridStates = false,
            Control parentControl = null, bool inModelessWindow = false, bool initializeNavigator = true) where T : new() =>
            new GridNavigatorSetup<T>(view, document, enableGridStates, parentControl, inModelessWindow, initializeNavigator);

        internal static GridNavigatorSetup<T> CreateGridBuilder<T>(ColumnView view, Document document = null, bool enableGridStates = false,
            Control parentControl = null, bool inModelessWindow = false, bool initializeNavigator = true) where T : new() =>
            Create<T>(view, document, enableGridStates, parentControl, inModelessWindow, initializeNavigator);

        internal static GridNavigatorSetup<T> CreateBindingList<T>(ColumnView view, Document document = null, bool enableGridStates = false,
            Control parentControl = null, bool inModelessWindow = false, bool initializeNavigator = true) where T : new() =>
            Create<T>(view, document, enableGridStates, parentControl, inModelessWindow, initializeNavigator);

        internal static GridNavigatorSetup<T> CreateNavigatorSetup<T>(this ColumnView view, Document document = null, bool enableGridStates = false,
            Control parentControl = null, bool inModelessWindow = false, bool initializeNavigator = true) where T : new() =>
            Create<T>(view, document, enableGridStates, parentControl, inModelessWindow, initializeNavigator);

        internal static GridNavigatorSetup<T> CreateColumnBuilder<T>(this ColumnView view, Document document = null, bool enableGridStates = false,
            Control parentControl = null, bool inModelessWindow = false, bool initializeNavigator = true) where T : new() =>
            Create<T>(view, document, enableGridStates, parentControl, inModelessWindow, initializeNavigator);

        internal static GridNavigatorSetup<T> AttachAutoFilterRowClearButton<T>(this ColumnView view, Document document = null, bool enableGridStates = false,
            Control parentControl = null, bool inModelessWindow = false, bool initializeNavigator = true) where T : new() =>
            Create<T>(view, document, enableGridStates, parentControl, inModelessWindow, initializeNavigator);

        internal static GridNavigatorSetup<T> InitializeFields<T>(this ColumnView view, bool showDescriptionField = false,
            bool showCategoryField = false, bool showTypeOrInstanceField = true) where T : new() =>
            Create<T>(view, null, showDescriptionField, null, showCategoryField, showTypeOrInstanceField);

        /// <summary>
        /// Gives the grid the shared look of the settings grids.
        /// </summary>
        internal static void ApplyDefaultStyle(this GridView view, GridViewStyle style)
        {
            view.OptionsView.ShowIndicator = style.ShowIndicator;
            view.OptionsView.ColumnAutoWidth = style.ColumnAutoWidth;
            view.OptionsView.EnableAppearanceOddRow = style.EnableAppearanceOddRow;
        }

        /// <summary>
        /// The name of the member the selector reads.
        /// </summary>
        internal static string GetPropertyName<T, TValue>(this T item, Expression<Func<T, TValue>> selector) => GetMember(selector).Name;

        /// <summary>
        /// The member's DisplayName, or its name when it has none.
        /// </summary>
        internal static string GetPropertyDisplayName<T, TValue>(T item, Expression<Func<T, TValue>> selector)
        {
            MemberInfo member = GetMember(selector);
            return member.GetCustomAttributes(typeof(DisplayNameAttribute), true).OfType<DisplayNameAttribute>().FirstOrDefault()?.DisplayName ?? member.Name;
        }

        internal static string GetDisplayName<T, TValue>(T item, Expression<Func<T, TValue>> selector) => GetPropertyDisplayName(item, selector);

        private static MemberInfo GetMember(LambdaExpression selector)
        {
            Expression body = selector.Body;
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }
            return ((MemberExpression)body).Member;
        }
    }
}

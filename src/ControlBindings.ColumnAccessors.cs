/*
 * Provides typed accessors and event-handler holders that bind grid columns, editors and filter
 * popups to row objects and to Revit unit formatting. Each accessor wraps a typed getter/setter
 * pair behind object-based GetValue/SetValue, so that a GridColumnValueHandler can serve an
 * unbound column through CustomColumnData. Numeric values tied to a UnitTypeMap are turned into
 * text by ConnectorFilters.CompareSizeValue and read back from text by
 * ConnectorFilters.ParseSizeValue, using either the active document or a Document held in a field.
 * The handler classes keep their state in public fields, which must be assigned before their
 * methods are attached to events.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Blending;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using alleBex.Core.DataBinding;
using alleBex.Core.Library;
using alleBex.Core.Revit.ConduitRuns;
using alleBex.Core.Revit.UI;
using Autodesk.Revit.DB.Electrical;
using alleBex.Core.Helpers;

namespace alleBex
{
    internal static partial class ControlBindings
    {
        /// <summary>
        /// Getter and Setter must be assigned before use; SetValue unboxes directly, so a value
        /// that is not a boxed DateTime throws InvalidCastException and a null value throws
        /// NullReferenceException.
        /// </summary>
        private sealed class DateTimeAccessor<T>
        {
            public Func<T, DateTime> Getter;
            public Action<T, DateTime> Setter;

            internal object GetValue(object item)
            {
                return Getter((T)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((T)item, (DateTime)value);
            }
        }

        /// <summary>
        /// Exposes a double member as formatted text rather than as a number: GetValue formats it
        /// through CompareSizeValue, and SetValue turns the editor value into a string and parses
        /// it back, so the grid works with unit text in both directions.
        /// </summary>
        private sealed class DoubleAccessor<T>
        {
            public Func<T, double> Getter;
            public UnitTypeMap Context;
            public Action<T, double> Setter;

            internal object GetValue(object item)
            {
                // The active document is read on every call, so the text follows whichever
                // document is active at that moment; the last argument is a flag derived from a
                // StateCodes constant.
                return ConnectorFilters.CompareSizeValue(Getter((T)item), ActiveDocumentContext.ActiveDocument, Context, StateCodes.GetConstant(118516) != 0);
            }

            internal void SetValue(object item, object value)
            {
                Setter((T)item, ConnectorFilters.ParseSizeValue(StringCaster.CastToString(value), ActiveDocumentContext.ActiveDocument, Context));
            }
        }

        /// <summary>
        /// Follows the same pattern as DateTimeAccessor; unboxing needs the exact boxed type, so a
        /// boxed int or double passed to SetValue throws instead of converting.
        /// </summary>
        private sealed class DecimalAccessor<T>
        {
            public Func<T, decimal> Getter;
            public Action<T, decimal> Setter;

            internal object GetValue(object item)
            {
                return Getter((T)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((T)item, (decimal)value);
            }
        }

        /// <summary>
        /// The cast in SetValue is an unbox, so the value must be a boxed int; a boxed long or
        /// short throws.
        /// </summary>
        private sealed class IntAccessor<T>
        {
            public Func<T, int> Getter;
            public Action<T, int> Setter;

            internal object GetValue(object item)
            {
                return Getter((T)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((T)item, (int)value);
            }
        }

        private sealed class BoolAccessor<T>
        {
            public Func<T, bool> Getter;
            public Action<T, bool> Setter;

            internal object GetValue(object item)
            {
                return Getter((T)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((T)item, (bool)value);
            }
        }

        /// <summary>
        /// SetValue converts the value through StringCaster.CastToString instead of casting it.
        /// </summary>
        private sealed class StringAccessor<T>
        {
            public Func<T, string> Getter;
            public Action<T, string> Setter;

            internal object GetValue(object item)
            {
                return Getter((T)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((T)item, StringCaster.CastToString(value));
            }
        }

        /// <summary>
        /// Serves one unbound column; CustomColumnData fires for every column of the view, so
        /// events for any other column are ignored.
        /// </summary>
        private sealed class GridColumnValueHandler
        {
            public GridColumn Column;
            public Func<object, object> Getter;
            public Action<object, object> Setter;

            internal void OnCustomColumnData(object sender, CustomColumnDataEventArgs e)
            {
                object row = e.Row;
                if (e.Column == Column)
                {
                    // A get request returns right away; a set request passes the row and the
                    // edited value to Setter.
                    if (e.IsGetData)
                    {
                        e.Value = Getter(row);
                        return;
                    }
                    if (e.IsSetData)
                    {
                        Setter(row, e.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a source grid column into the lookup editor's popup view, including field name,
        /// caption, editor and cell and header appearance, so the dropdown shows values the same
        /// way the grid does.
        /// </summary>
        private sealed class GridLookUpColumnSetup
        {
            public RepositoryItemGridLookUpEdit LookUpEdit;

            internal void ConfigureLookUpColumn(GridColumn column)
            {
                GridColumn lookUpColumn = LookUpEdit.View.Columns.AddVisible(column.FieldName, column.Caption);
                lookUpColumn.ColumnEdit = column.ColumnEdit;
                lookUpColumn.AppearanceCell.Assign(column.AppearanceCell);
                lookUpColumn.AppearanceHeader.Assign(column.AppearanceHeader);
            }
        }

        /// <summary>
        /// The editor's value conversion is wired by SetupEditValueConversion for this document and
        /// unit context, and the context is also stored in Tag so later code can read it back from
        /// the editor.
        /// </summary>
        private sealed class RevitTextEditFactory
        {
            public Document Document;
            public UnitTypeMap Context;

            internal RepositoryItemTextEdit CreateTextEdit()
            {
                RepositoryItemTextEdit textEdit = new RepositoryItemTextEdit();
                ControlBindings.SetupEditValueConversion(textEdit, Document, Context);
                textEdit.Tag = Context;
                return textEdit;
            }
        }

        /// <summary>
        /// Compares an item's Name with TextValue by ordinal string equality; a null TextValue
        /// matches only items whose Name is null.
        /// </summary>
        private sealed class ItemMatcher<TItem> where TItem : RepositoryItem
        {
            public string TextValue;

            internal bool MatchesValue(TItem item)
            {
                return item.Name == TextValue;
            }
        }

        private sealed class FilterPopupHandler
        {
            public GridColumn Column;
            public Document Document;
            public UnitTypeMap Context;

            internal void OnFilterPopupPrepare(object sender, FilterPopupExcelPrepareTemplateEventArgs e)
            {
                // Only the popup for the column whose FieldName matches Column is changed; the
                // popups of other columns keep their default display.
                if (e.Column.FieldName != Column.FieldName)
                {
                    return;
                }
                // Takes the first child control of the template, keeps the editors inside it that
                // pass IsValueInList, and hooks the formatter to each. First throws
                // InvalidOperationException if the template has no child controls.
                SequenceHelpers.ForEach(e.Template.Controls.OfType<System.Windows.Forms.Control>().First().Controls.OfType<BaseEdit>().Where(CachedDelegates.Instance.IsValueInList), ConfigureEdit);
            }

            internal void ConfigureEdit(BaseEdit edit)
            {
                // Unsubscribing before subscribing keeps the handler attached only once when the
                // same editor is prepared again.
                edit.CustomDisplayText -= FormatDisplayText;
                edit.CustomDisplayText += FormatDisplayText;
            }

            internal void FormatDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                object value = e.Value;
                string text;
                // A decimal is converted to double before formatting, so 12.5m is formatted as
                // 12.5; any other value keeps the text the editor already produced.
                if (value is decimal)
                {
                    text = ConnectorFilters.CompareSizeValue((double)(decimal)value, Document, Context, StateCodes.GetConstant(118520) != 0);
                }
                else if (value is double)
                {
                    text = ConnectorFilters.CompareSizeValue((double)value, Document, Context, StateCodes.GetConstant(118524) != 0);
                }
                else
                {
                    text = e.DisplayText;
                }
                e.DisplayText = text;
            }
        }

        private sealed class EditValueConverter
        {
            public Document Document;
            public UnitTypeMap Context;

            /// <summary>
            /// Turns numbers into unit text and returns every other value unchanged, strings
            /// included.
            /// </summary>
            internal object FormatValue(object value)
            {
                if (value is decimal)
                {
                    return ConnectorFilters.CompareSizeValue((double)(decimal)value, Document, Context, StateCodes.GetConstant(118528) != 0);
                }
                if (value is double)
                {
                    return ConnectorFilters.CompareSizeValue((double)value, Document, Context, StateCodes.GetConstant(118532) != 0);
                }
                return value;
            }

            internal object ParseValue(object value)
            {
                // Text is parsed into a unit value, and blank or whitespace-only text yields null
                // so the value is cleared; a value that is not a string passes through unchanged.
                string text = ObjectAsStringCaster.AsString(value);
                if (text != null)
                {
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        return ConnectorFilters.ParseSizeValue(text, Document, Context);
                    }
                    return null;
                }
                return value;
            }

            internal void ConvertEditValue(object sender, ConvertEditValueEventArgs e)
            {
                object converted = FormatValue(e.Value);
                // The == here compares object references, so a number that was formatted into a
                // new string counts as changed; that result is compared with a StateCodes constant
                // to set Handled.
                e.Handled = (e.Value == converted ? 1 : 0) == StateCodes.GetConstant(118536);
                e.Value = converted;
            }

            internal void ParseEditValue(object sender, ConvertEditValueEventArgs e)
            {
                object converted = ParseValue(e.Value);
                // Applies the same reference test to the parsed result, so text parsed into a
                // number counts as changed and unchanged input does not.
                e.Handled = (e.Value == converted ? 1 : 0) == StateCodes.GetConstant(118540);
                e.Value = converted;
            }
        }

        private sealed class FormLoadContext
        {
            public XtraInputBoxForm InputBox;
            public System.Windows.Forms.Control Host;

            internal void OnHostResize(object sender, EventArgs args)
            {
                System.Drawing.Size size = InputBox.ClientSize;
                // Left is the client width minus the host width, so with a client width of 400 and
                // a host width of 300 the logo starts at 100; its top and height match the host.
                int left = size.Width - Host.Width;
                System.Windows.Forms.Control.ControlCollection controls = InputBox.Controls;
                LogoGraphic logo = new LogoGraphic();
                logo.Anchor = (AnchorStyles)StateCodes.GetConstant(118544);
                logo.Left = left;
                logo.Top = Host.Top;
                logo.Height = Host.Height;
                size = InputBox.ClientSize;
                // The width is the input box's client height divided by a StateCodes constant,
                // which makes it scale with the form's height instead of its width.
                logo.Width = size.Height / StateCodes.GetConstant(118548);
                controls.Add(logo);
            }
        }
    }
}

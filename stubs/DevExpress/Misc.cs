// Replacement for DevExpress's WinForms controls, written from this add-in's calls: tile view, vertical grid, reports and the smaller namespaces.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }

    public enum TileItemImageScaleMode { Default, NoScale, Stretch, StretchHorizontal, StretchVertical, ZoomInside, ZoomOutside, Squeeze }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public enum TableDefinitionLengthType { Pixel, Star, Auto }

    public class TableDefinitionLength
    {
        public TableDefinitionLengthType Type { get; set; } = TableDefinitionLengthType.Star;
        public double Value { get; set; } = 1;
    }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableSpan
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.TableLayout;

    public class TileViewOptionsTiles
    {
        public bool HighlightFocusedTileOnGridLoad { get; set; }
        public int IndentBetweenGroups { get; set; }
        public int IndentBetweenItems { get; set; }
        public Padding ItemPadding { get; set; }
        public Size ItemSize { get; set; }
        public Padding Padding { get; set; }
        public int RowCount { get; set; }
        public Orientation Orientation { get; set; }
    }

    public class TileViewItemElementImageOptions
    {
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public Size ImageSize { get; set; }
    }

    /// <summary>An element of a tile's template: a column's value placed in the tile's table.</summary>
    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }
        public TileViewItemElementImageOptions ImageOptions { get; } = new TileViewItemElementImageOptions();
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public string Name { get; set; }
        public StateAppearances Appearance { get; } = new StateAppearances();
    }

    public class TileViewAppearances : StateAppearances
    {
    }

    /// <summary>A view that shows each row as a tile; shown here as the grid's rows.</summary>
    public class TileView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public override GridColumn CreateColumn() => new TileViewColumn();

        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public TileViewAppearances Appearance { get; } = new TileViewAppearances();
        public Collection<TableColumnDefinition> TileColumns { get; } = new Collection<TableColumnDefinition>();
        public Collection<TableRowDefinition> TileRows { get; } = new Collection<TableRowDefinition>();
        public Collection<TableSpan> TileSpans { get; } = new Collection<TableSpan>();
        public Collection<TileViewItemElement> TileTemplate { get; } = new Collection<TileViewItemElement>();
        public int DetailHeight { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>A row of a vertical grid.</summary>
    public class BaseRow
    {
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; } = new VGridRows();
        public BaseRow ParentRow { get; internal set; }
        public VGridControlBase Grid { get; internal set; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string Name { get; set; }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow()
        {
        }

        public CategoryRow(string caption)
        {
            Properties.Caption = caption;
        }
    }

    public class EditorRow : BaseRow
    {
    }

    public class VGridRows : Collection<BaseRow>
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    using DevExpress.XtraVerticalGrid.Rows;

    public enum RowChangeTypeEnum { Add, Delete, Expanded, Visible, Value, Caption, Move, Index }

    public class RowChangedEventArgs : EventArgs
    {
        public RowChangedEventArgs(BaseRow row, RowChangeTypeEnum changeType)
        {
            Row = row;
            ChangeType = changeType;
        }

        public BaseRow Row { get; }
        public RowChangeTypeEnum ChangeType { get; }
    }

    public delegate void RowChangedEventHandler(object sender, RowChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;

    public class VGridControlBase : Control
    {
    }

    /// <summary>A grid of an object's properties by category, over a PropertyGrid.</summary>
    public class VGridControl : VGridControlBase, ISupportInitialize
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };

        public VGridControl()
        {
            Controls.Add(grid);
        }

        public event RowChangedEventHandler RowChanged;

        public VGridRows Rows { get; } = new VGridRows();

        public object SelectedObject
        {
            get => grid.SelectedObject;
            set
            {
                grid.SelectedObject = value;
                BuildRows();
            }
        }

        public int RecordWidth { get; set; } = 100;

        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();

        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();

        public DevExpress.XtraVerticalGrid.ViewInfo.BaseViewInfo ViewInfo => new DevExpress.XtraVerticalGrid.ViewInfo.BaseViewInfo(this);

        /// <summary>The rows shown: each category and, when expanded, its child rows.</summary>
        internal int VisibleRowCount => System.Linq.Enumerable.Sum(Rows, r => 1 + (r.Expanded ? r.ChildRows.Count : 0));

        public int RowHeaderWidth { get; set; } = 100;

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);

        public void SetRowExpanded(BaseRow row, bool expanded)
        {
            row.Expanded = expanded;
            RowChanged?.Invoke(this, new RowChangedEventArgs(row, RowChangeTypeEnum.Expanded));
        }

        private void BuildRows()
        {
            Rows.Clear();
            if (grid.SelectedObject == null) return;
            var categories = new System.Collections.Generic.Dictionary<string, CategoryRow>();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(grid.SelectedObject))
            {
                if (!property.IsBrowsable) continue;
                string category = property.Category ?? "";
                if (!categories.TryGetValue(category, out CategoryRow categoryRow))
                {
                    categoryRow = new CategoryRow(category) { Grid = this };
                    categories[category] = categoryRow;
                    Rows.Add(categoryRow);
                    RowChanged?.Invoke(this, new RowChangedEventArgs(categoryRow, RowChangeTypeEnum.Add));
                }

                var row = new EditorRow { ParentRow = categoryRow, Grid = this };
                row.Properties.Caption = property.DisplayName;
                row.Properties.FieldName = property.Name;
                row.Properties.Value = property.GetValue(grid.SelectedObject);
                categoryRow.ChildRows.Add(row);
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public class VGridOptionsView
    {
        public int FixedLineWidth { get; set; } = 2;
    }

    public class VGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }
}

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    public class BaseViewInfo
    {
        internal BaseViewInfo(VGridControl grid)
        {
            ScrollInfo = new VGridScrollInfo(grid);
        }

        public VGridScrollInfo ScrollInfo { get; }
    }

    /// <summary>The grid's vertical scroll bar: shown when its rows are taller than the grid.</summary>
    public class VGridScrollInfo
    {
        private readonly VGridControl grid;

        internal VGridScrollInfo(VGridControl grid)
        {
            this.grid = grid;
        }

        public bool VScrollVisible => grid.VisibleRowCount * (grid.Font.Height + 4) > grid.ClientSize.Height;

        public DevExpress.XtraEditors.ScrollBarBase VScroll => new DevExpress.XtraEditors.ScrollBarBase { Visible = VScrollVisible };
    }
}

namespace DevExpress.XtraEditors
{
    public class ScrollBarBase : VScrollBar
    {
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The panel a report is designed in.</summary>
    public class XRDesignPanel : Panel
    {
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A parameter of a report: a name, a type and a value.</summary>
    public class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: its parameters and data source.</summary>
    public class XtraReport : Component
    {
        public Collection<DevExpress.XtraReports.Parameters.Parameter> Parameters { get; } = new Collection<DevExpress.XtraReports.Parameters.Parameter>();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string DisplayName { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>Writes lines of text as the pages of a PDF file.</summary>
    internal static class PdfTextWriter
    {
        private const int LinesPerPage = 60;

        public static void Write(string path, System.Collections.Generic.IList<string> lines)
        {
            var pages = new System.Collections.Generic.List<string>();
            for (int start = 0; start == 0 || start < lines.Count; start += LinesPerPage)
            {
                var text = new System.Text.StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                for (int i = start; i < Math.Min(lines.Count, start + LinesPerPage); i++)
                    text.Append('(').Append(Escape(lines[i])).Append(") Tj T*\n");
                text.Append("ET");
                pages.Add(text.ToString());
            }

            var objects = new System.Collections.Generic.List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var kids = new System.Collections.Generic.List<string>();
            foreach (string content in pages)
            {
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }

            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var output = new System.Text.StringBuilder("%PDF-1.4\n");
            var offsets = new System.Collections.Generic.List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Length);
                output.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }

            int xref = output.Length;
            output.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) output.Append(offset.ToString("D10")).Append(" 00000 n \n");
            output.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            System.IO.File.WriteAllText(path, output.ToString(), System.Text.Encoding.GetEncoding(1252));
        }

        private static string Escape(string text) => (text ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }

    /// <summary>The options of a PDF export.</summary>
    public class PdfExportOptions
    {
        public bool ConvertImagesToJpeg { get; set; }
        public string PageRange { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The form an editor shows as its drop-down.</summary>
    public class PopupBaseForm : Form
    {
        public DevExpress.XtraEditors.PopupBaseEdit OwnerEdit { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup,
        MenuColumnColumnCustomization, MenuColumnBestFit, MenuColumnFilterEditor, MenuColumnFindFilterShow, MenuColumnFindFilterHide,
        MenuColumnRemoveColumn, MenuColumnShowColumn, MenuColumnBestFitAllColumns, MenuGroupPanelShow, MenuGroupPanelHide,
        MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, MenuColumnAutoFilterRowShow, MenuColumnAutoFilterRowHide
    }
}

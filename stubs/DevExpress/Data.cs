// Replacement for DevExpress's WinForms controls, written from this add-in's calls: DevExpress.Data, LookAndFeel, drawing.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public enum ColumnSortOrder { None, Ascending, Descending }

    public class RowDeletingEventArgs : CancelEventArgs
    {
        public RowDeletingEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowDeletingEventHandler(object sender, RowDeletingEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs()
        {
        }

        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A function that report and filter expressions can call by name.</summary>
    public interface ICustomFunctionOperator
    {
        string Name { get; }

        object Evaluate(params object[] operands);

        Type ResultType(params Type[] operands);
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>The look a control is drawn with; kept, not applied.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            UseDefaultLookAndFeel = false;
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing helpers over a Graphics.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);

        public void FillRectangle(Color color, Rectangle rect)
        {
            using (var brush = new SolidBrush(color)) Graphics.FillRectangle(brush, rect);
        }

        public void DrawRectangle(Pen pen, Rectangle rect) => Graphics.DrawRectangle(pen, rect);

        public void DrawRectangle(Pen pen, RectangleF rect) => Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);

        public void DrawString(string text, Font font, Brush brush, RectangleF rect) => Graphics.DrawString(text, font, brush, rect);

        public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text, font);

        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) => Graphics.DrawString(text, font, brush, rect, format);

        public void DrawImage(Image image, Rectangle rect) => Graphics.DrawImage(image, rect);

        public Brush GetSolidBrush(Color color) => new SolidBrush(color);

        public Pen GetPen(Color color) => new Pen(color);

        public void Dispose()
        {
        }
    }
}

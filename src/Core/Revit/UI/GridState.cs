/*
 * Stores one named, serializable snapshot of a DevExpress grid view: the layout as UTF-8 text plus
 * three view flags. SaveLayout fills Xml and the flags from a GridView, and RestoreLayout writes
 * them back; each runs its grid call through RetryHelper.TryWithRetry and returns that result.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraDialogs;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.UI
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public class GridState
  {
    /// <summary>
    /// Each new instance starts with a fresh GUID string.
    /// </summary>
    public string Id { get; set; } = Guid.NewGuid().ToString();
    public string Name { get; set; }
    public string Xml { get; set; }
    public bool IsCurrent { get; set; }
    public bool ShowGroupedColumns { get; set; } = false;
    public bool AutoFitColumns { get; set; } = false;
    public bool EnableGridSum { get; set; } = false;
    /// <summary>
    /// Captures the grid layout as UTF-8 text plus three view options, and returns whether the save
    /// succeeded.
    /// </summary>
    internal bool SaveLayout(GridView gridView)
    {
        // Cleared first so that a save failing before the text is captured leaves Xml empty
        // instead of holding an older layout.
        this.Xml = "";
        MemoryStream outStream = new MemoryStream();
        using (outStream)
        {
            bool flag = RetryHelper.TryWithRetry((Action) (() =>
            {
              gridView.SaveLayoutToStream((Stream) outStream);
              this.Xml = Encoding.UTF8.GetString(outStream.ToArray());
              this.ShowGroupedColumns = gridView.OptionsView.ShowGroupedColumns;
              this.AutoFitColumns = gridView.OptionsView.ColumnAutoWidth;
              this.EnableGridSum = gridView.OptionsView.ShowFooter;
            }), (Action<Exception>) null, (Action) null, 1, 0);
            return flag;
        }
    }

    internal bool RestoreLayout(GridView gridView)
    {
      // A null Xml becomes an empty stream.
      MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(this.Xml ?? ""));
      using (memoryStream)
      {
        if (RetryHelper.TryWithRetry((Action) (() =>
        {
          gridView.RestoreLayoutFromStream((Stream) memoryStream);
        }), (Action<Exception>) null, (Action) null, 1, 0))
        {
          // Set only after a successful restore, so these stored flags override whatever the
          // layout stream set; EnableGridSum drives both footer and group-footer visibility.
          gridView.OptionsView.ShowGroupedColumns = this.ShowGroupedColumns;
          gridView.OptionsView.ColumnAutoWidth = this.AutoFitColumns;
          gridView.OptionsView.ShowFooter = this.EnableGridSum;
          gridView.OptionsView.GroupFooterShowMode = this.EnableGridSum ? GroupFooterShowMode.VisibleAlways : GroupFooterShowMode.Hidden;
          return true;
        }
        return false;
      }
    }
  }
}

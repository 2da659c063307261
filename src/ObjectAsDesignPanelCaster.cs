/*
 * Narrows an object to an XRDesignPanel, yielding null on any other type.
 */
using DevExpress.XtraReports.UserDesigner;

namespace alleBex
{
  internal class ObjectAsDesignPanelCaster
  {
    internal static XRDesignPanel AsDesignPanel(object value)
    {
      return value as XRDesignPanel;
    }
  }
}

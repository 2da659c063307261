/*
 * Narrows objects to Revit, DevExpress, XML, PowerShell and form types, allocates a Domain array,
 * clears a connector tuple and holds one shared default conduit size. The helpers built on as
 * return null for a mismatched object, while those using a direct cast throw InvalidCastException.
 * The static conduit-size field is the only state kept between calls.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DevExpress.XtraBars;
using System;
using System.Management.Automation;
using System.Xml.Linq;

namespace alleBex
{
  internal class HolderCaster
  {
    internal static HolderType ToHolder(
      object value)
    {
      return (HolderType) value;
    }
  }
  internal class CacheItemCaster
  {
    internal static CacheItem ToCacheItem(
      object value)
    {
      return (CacheItem) value;
    }
  }
  internal class ObjectAsBarButtonItemCaster
  {
    internal static BarButtonItem AsBarButtonItem(
      object value)
    {
      return value as BarButtonItem;
    }
  }
  internal class ConduitSizeHolder
  {
    /// <summary>
    /// Static and shared by all callers; it stays null until some code assigns it, so readers must
    /// expect null.
    /// </summary>
    internal static ConduitSize DefaultConduitSize;
  }
  internal class ObjectAsHashGeneratorRuleCaster
  {
    internal static Core.Revit.Utilities.HashGeneratorRule AsHashGeneratorRule(
      object value)
    {
      return value as Core.Revit.Utilities.HashGeneratorRule;
    }
  }
  internal class DomainArrayFactory
  {
    internal static Domain[] CreateDomainArray(int value)
    {
      return new Domain[value];
    }
  }
  internal class ObjectToElementTypeViewDataCaster
  {
    internal static Core.Revit.SystemFamilies.Forms.ElementTypeViewData ToElementTypeViewData(
      object value)
    {
      return (Core.Revit.SystemFamilies.Forms.ElementTypeViewData) value;
    }
  }
  internal class ObjectAsXAttributeCaster
  {
    internal static XAttribute AsXAttribute(object value)
    {
      return value as XAttribute;
    }
  }
  internal class ObjectAsPowerShellCaster
  {
    internal static PowerShell AsPowerShell(object value)
    {
      return value as PowerShell;
    }
  }
  internal class ConnectorTupleResetter2
  {
    internal static void ResetConnectorTuple(
      ref ValueTuple<Connector, bool> value)
    {
      // Leaves the tuple as (null, false).
      value = new ValueTuple<Connector, bool>();
    }
  }
  internal class ObjectToBarManagerCategoryCaster
  {
    internal static BarManagerCategory ToBarManagerCategory(
      object value)
    {
      return (BarManagerCategory) value;
    }
  }
}

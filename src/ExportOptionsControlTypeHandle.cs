/*
 * Returns the runtime type handle of ExportUtilityAutoCadExporterOptionsControl, read through
 * typeof, without creating an instance.
 */
using alleBex.Core.Revit.Utilities.Forms;
using System;

#nullable disable
namespace alleBex
{
  internal sealed class ExportOptionsControlTypeHandle
  {
    internal static RuntimeTypeHandle GetTypeHandle()
    {
      return typeof (ExportUtilityAutoCadExporterOptionsControl).TypeHandle;
    }
  }
}

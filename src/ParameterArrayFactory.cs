/*
 * Allocates an array of report Parameter slots, each left null until filled.
 */
using DevExpress.XtraReports.Parameters;

namespace alleBex
{
  internal class ParameterArrayFactory
  {
    internal static Parameter[] CreateParameterArray(int value)
    {
      return new Parameter[value];
    }
  }
}

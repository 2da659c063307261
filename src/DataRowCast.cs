/*
 * Casts the value to DataRow, throwing on mismatch and passing null through.
 */
using System.Data;

#nullable disable
namespace alleBex
{
  internal sealed class DataRowCast
  {
    internal static DataRow ToDataRow(
      object value)
    {
      return (DataRow) value;
    }
  }
}

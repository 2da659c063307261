/*
 * Returns the value as an OffsetMessage, or null when it is not one.
 */
#nullable disable
namespace alleBex
{
  internal sealed class RecordItemCast
  {
    internal static OffsetMessage AsRecordItem(
      object value)
    {
      return value as OffsetMessage;
    }
  }
}

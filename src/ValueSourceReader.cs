#nullable disable
namespace alleBex
{
  internal sealed class ValueSourceReader
  {
    internal static long GetValue(
      ValueHolder2 value)
    {
      return (long) value;
    }
  }
}

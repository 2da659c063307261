using System;

#nullable disable
namespace alleBex
{
  internal sealed class DateTimeOffsetReader
  {
    internal static DateTimeOffset? GetDateTimeOffset(
      ValueHolder2 value)
    {
      return (DateTimeOffset?) value;
    }
  }
}

/*
 * Converts a JSON token to long; a null or non-convertible token throws ArgumentException.
 */
#nullable disable
namespace alleBex
{
  internal sealed class ValueSourceReader
  {
    internal static long GetValue(
      Newtonsoft.Json.Linq.JToken value)
    {
      return (long) value;
    }
  }
}

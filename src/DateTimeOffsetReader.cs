/*
 * Converts a JSON token to a nullable DateTimeOffset; a null token or JSON null yields null.
 */
using System;

#nullable disable
namespace alleBex
{
  internal sealed class DateTimeOffsetReader
  {
    internal static DateTimeOffset? GetDateTimeOffset(
      Newtonsoft.Json.Linq.JToken value)
    {
      return (DateTimeOffset?) value;
    }
  }
}

/*
 * Reads a double or ushort out of a JSON token, resets a TimeSpan to zero, and compares two
 * element points.
 */
using System;

namespace alleBex
{
  internal class DoubleConverter
  {
    internal static double ToDouble(
      Newtonsoft.Json.Linq.JToken value)
    {
      // Unlike the nullable conversion, this non-nullable cast throws when the token is null.
      return (double) value;
    }
  }
  internal class UShortConverter
  {
    internal static ushort ToUShort(
      Newtonsoft.Json.Linq.JToken value)
    {
      return (ushort) value;
    }
  }
  internal class TimeSpanResetter
  {
    internal static void ResetTimeSpan(ref TimeSpan value)
    {
      value = default (TimeSpan);
    }
  }
  internal class ValueEqualityHelper
  {
    internal static bool AreEqual(
      ElementPoint a,
      ElementPoint b)
    {
      return a != b;
    }
  }
}

/*
 * Clears the caller's nullable (double, bool) tuple in place, leaving it without a value.
 */
using System;

#nullable disable
namespace alleBex
{
  internal sealed class NullableTupleResetter
  {
    internal static void Reset(
      ref ValueTuple<double, bool>? value)
    {
      value = new ValueTuple<double, bool>?();
    }
  }
}

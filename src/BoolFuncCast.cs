/*
 * Returns the value as a Func<bool> delegate, or null when it is not one.
 */
using System;

#nullable disable
namespace alleBex
{
  internal sealed class BoolFuncCast
  {
    internal static Func<bool> AsBoolFunc(object value)
    {
      return value as Func<bool>;
    }
  }
}

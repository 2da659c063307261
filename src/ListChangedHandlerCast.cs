/*
 * Casts the value to ListChangedEventHandler, throwing on a mismatched type and passing null
 * through.
 */
using System.ComponentModel;

#nullable disable
namespace alleBex
{
  internal sealed class ListChangedHandlerCast
  {
    internal static ListChangedEventHandler ToListChangedHandler(
      object value)
    {
      return (ListChangedEventHandler) value;
    }
  }
}

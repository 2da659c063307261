/*
 * Casts the value to an EventHandler delegate, throwing on mismatch and passing null through.
 */
using System;

#nullable disable
namespace alleBex
{
  internal sealed class EventHandlerCast
  {
    internal static EventHandler ToEventHandler(
      object value)
    {
      return (EventHandler) value;
    }
  }
}

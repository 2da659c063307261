/*
 * Overwrites the caller's StreamingContext in place with the default value, whose Context is null.
 */
using System.Runtime.Serialization;

#nullable disable
namespace alleBex
{
  internal sealed class StreamingContextResetter
  {
    internal static void Reset(
      ref StreamingContext value)
    {
      value = new StreamingContext();
    }
  }
}

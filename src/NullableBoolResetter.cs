/*
 * Clears the caller's nullable bool in place, so HasValue becomes false.
 */
#nullable disable
namespace alleBex
{
  internal sealed class NullableBoolResetter
  {
    internal static void Reset(ref bool? value)
    {
      value = new bool?();
    }
  }
}

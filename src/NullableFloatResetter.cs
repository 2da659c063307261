/*
 * Clears the caller's nullable float in place, so HasValue becomes false.
 */
#nullable disable
namespace alleBex
{
  internal sealed class NullableFloatResetter
  {
    internal static void Reset(ref float? value)
    {
      value = new float?();
    }
  }
}

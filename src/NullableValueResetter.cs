/*
 * Clears the caller's nullable NullableValueType in place, so HasValue becomes false.
 */
#nullable disable
namespace alleBex
{
  internal sealed class NullableValueResetter
  {
    internal static void Reset(
      ref NullableValueType? value)
    {
      value = new NullableValueType?();
    }
  }
}

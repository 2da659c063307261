/*
 * Narrows an object to TargetType, returning null when the object is not one.
 */
namespace alleBex
{
  internal class ObjectAsTargetCaster
  {
    internal static TargetType AsTarget(object value)
    {
      return value as TargetType;
    }
  }
}

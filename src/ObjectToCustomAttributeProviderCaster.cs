/*
 * Casts an object to ICustomAttributeProvider, which a Type or MemberInfo satisfies; other objects
 * throw InvalidCastException.
 */
using System.Reflection;

namespace alleBex 
{
  internal class ObjectToCustomAttributeProviderCaster
  {
    internal static ICustomAttributeProvider ToCustomAttributeProvider(object value)
    {
      return (ICustomAttributeProvider) value;
    }
  }
}

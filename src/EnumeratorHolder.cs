/*
 * Holds one shared static enumerator, null until assigned and visible to every caller.
 */
using System.Collections;

#nullable disable
namespace alleBex
{
  internal sealed class EnumeratorHolder
  {
    internal static IEnumerator Enumerator;
  }
}

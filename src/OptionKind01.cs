/*
 * Defines an internal three-value enumeration whose members default to 0, 1 and 2.
 */
#nullable enable

namespace alleBex
{
  internal enum OptionKind01
  {
    OptionKind01Item0,
    OptionKind01Item1,
    OptionKind01Item2
  }
}

/*
 * Defines an internal four-value enumeration whose members default to 0 through 3.
 */
#nullable enable

namespace alleBex
{
  internal enum OptionKind02
  {
    OptionKind02Item0,
    OptionKind02Item1,
    OptionKind02Item2,
    OptionKind02Item3
  }
}

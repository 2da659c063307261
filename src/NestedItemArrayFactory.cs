/*
 * Allocates the outer jagged array only; each inner CommandBase2 array starts null.
 */
#nullable disable
namespace alleBex
{
  internal sealed class NestedItemArrayFactory
  {
    internal static CommandBase2[][] CreateJaggedArray(
      int length)
    {
      return new CommandBase2[length][];
    }
  }
}

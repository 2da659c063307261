#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every key yields its type's default.
  internal sealed class ConstantTable
  {
    internal static int Get(int key) => 0;
    internal static double GetDouble(int key) => 0;
    internal static int GetInt32(int key) => 0;
  }
}

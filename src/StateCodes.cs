#nullable disable
namespace alleBex
{
  // The first commit hides these values; they are not recovered: every key yields its type's default.
  internal sealed class StateCodes
  {
    internal static int Get(int key) => 0;
    internal static int GetCode(int key) => 0;
    internal static int GetConstant(int key) => 0;
    internal static double GetDouble(int key) => 0;
    internal static int GetInt(int key) => 0;
    internal static int GetInt32(int key) => 0;
    internal static double GetNumber(int key) => 0;
    internal static int GetSettingInt32(int key) => 0;
    internal static int GetValue(int key) => 0;
    internal static int ecdd72be57e9428de3d7ece4b11e7bb0a50(int key) => 0;
  }
}

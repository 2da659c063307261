using System.Windows.Input;

namespace alleBex
{
    internal static class StaticHolder0572
    {
        internal static bool Get(Key key) => Keyboard.IsKeyDown(key);
    }
}

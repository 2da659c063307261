using System.IO;

namespace alleBex
{
    internal static class CommandOwner
    {
        internal static Stream Invoke(ViewPickerCommand command) => command.ImageStream;
    }
}

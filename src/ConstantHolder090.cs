using System.IO;

namespace alleBex
{
    internal static class ConstantHolder090
    {
        internal static Stream Call(CommandBase2 command) => command.IconResource;
        internal static Stream GetIcon(CommandBase2 command) => command.IconResource;
        internal static Stream Apply(CommandBase2 command) => command.IconResource;
        internal static Stream GetIconResource(CommandBase2 command) => command.IconResource;
    }
}

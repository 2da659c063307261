using System.Collections.Generic;

namespace alleBex
{
    internal static class CommandNameSet
    {
        internal static HashSet<string> Get(ParameterPushCommand command) => command.ElementIds;
    }
}

using System.Collections.Generic;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class CommandDocumentGetter
    {
        internal static IReadOnlyDictionary<string, ParameterPushRunData> Apply(ParameterPushCommand command) => command.RunsById;
    }
}

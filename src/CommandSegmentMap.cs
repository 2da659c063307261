using System.Collections.Generic;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class CommandSegmentMap
    {
        internal static IReadOnlyDictionary<string, ParameterPushRunData> Get(ParameterPushCommand command) => command.RunsById;
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Garnet2
    {
        internal static Dictionary<ElementId, (Level, double)> Invoke() => AssignLevelCommand.LevelInfoLookup;
    }
}

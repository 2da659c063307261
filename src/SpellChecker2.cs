using System;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SpellChecker2
    {
        internal static DockablePaneId GetValue() => new DockablePaneId(Guid.Empty);
    }
}

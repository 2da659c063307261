using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1156
    {
        internal static SessionProperty<HashSet<ElementId>> Invoke() => AutoRenumberApplication.SessionAddedElementIds;
    }
}

using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder694
    {
        internal static IList<Guid> Apply(View view) => view.GetEntitySchemaGuids();
    }
}

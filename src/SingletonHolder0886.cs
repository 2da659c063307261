using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0886
    {
        internal static int Invoke(List<Connector> connectors, Predicate<Connector> match) => connectors.FindIndex(match);
    }
}

using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder896
    {
        internal static int Invoke(List<Element> list, Predicate<Element> match) => list.RemoveAll(match);
    }
}

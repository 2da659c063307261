using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SymbolActionInvoker
    {
        internal static void Invoke(Action<FamilySymbol> action, FamilySymbol symbol) => action(symbol);
    }
}

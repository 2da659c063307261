using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Cradle
    {
        internal static Action<FamilySymbol> Invoke(FamilyLoadRequest request) => request.Callback;
    }
}

using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder018
    {
        internal static bool InvokeExtension(Func<Connector[], Connector[], bool> extension, Connector[] bankA, Connector[] bankB) => extension(bankA, bankB);
    }
}

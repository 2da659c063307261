using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ExtensionHolder
    {
        internal static Func<Connector[], Connector[], bool> Get() => MultiTrimCommand.MultiTrimExtension;
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MosaicTray
    {
        internal static List<Connector> Invoke(ItemRecord record) => record.OpenConnectors;
    }
}

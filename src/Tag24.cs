using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tag24
    {
        internal static Dictionary<string, (RevitLinkInstance, Document)> Invoke(SleeveBuilder builder) => builder.LinkedDocuments;
    }
}

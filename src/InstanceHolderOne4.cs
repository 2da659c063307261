using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class InstanceHolderOne4
    {
        internal static List<Solid> Get() => new List<Solid>();
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder96
    {
        internal static void Invoke(List<Element> elements) => elements.Clear();
    }
}

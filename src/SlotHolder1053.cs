using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder1053
    {
        internal static void Invoke(Func<Element, Element, bool> selector) => ParameterPushApplication.ElementsMatchingSelector = selector;
    }
}

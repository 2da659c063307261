using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AxisDistance
    {
        internal static double Invoke(XYZ first, XYZ second, XYZ axis) => Math.Abs((second - first).DotProduct(axis));
    }
}

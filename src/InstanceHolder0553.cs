using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0553
    {
        internal static double Get(double value) => Math.Abs(value);
        internal static double InvokeStatic(double value) => Math.Abs(value);
        internal static double Abs(double value) => Math.Abs(value);
        internal static double Call(double value) => Math.Abs(value);
        internal static double GetLength(Curve curve) => curve.Length;
    }
}

using System.Drawing;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder1110
    {
        internal static void Invoke(UserFormConfigurationData data, int top) => data.Top = top;
    }
}

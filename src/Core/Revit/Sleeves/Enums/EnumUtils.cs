using System;

namespace alleBex.Core.Revit.Sleeves.Enums
{
    internal static class EnumUtils
    {
        internal static T[] GetValues<T>() where T : struct, Enum
        {
            return (T[])Enum.GetValues(typeof(T));
        }
    }
}

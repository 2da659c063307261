/*
 * Empty marker attribute with no data; it is also applied to itself.
 */
using System;

namespace alleBex
{
    /// <summary>
    /// Marker attribute
    /// </summary>
    [ModuleFlag]
    internal sealed class ModuleFlagAttribute : Attribute
    {
        public ModuleFlagAttribute()
        {
        }
    }
}

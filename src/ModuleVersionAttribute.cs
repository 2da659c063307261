using System;

namespace alleBex
{
    /// <summary>
    /// Holds a version number for a module
    /// </summary>
    [ModuleFlag]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleVersionAttribute : Attribute
    {
        public readonly int Version;

        public ModuleVersionAttribute(int version)
        {
            Version = version;
        }
    }
}

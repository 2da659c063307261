using System;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The reference data file was written but does not read back as a valid configuration.
    /// </summary>
    internal sealed class ConfigurationReferenceFileIsBadException : Exception
    {
    }
}

using System;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The reference data file could not be written.
    /// </summary>
    internal sealed class ConfigurationReferenceFormException : Exception
    {
        public ConfigurationReferenceFormException(string message)
            : base(message)
        {
        }
    }
}

using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Which parameters a parameter list offers.
    /// </summary>
    internal sealed class ParameterFilters
    {
        /// <summary>
        /// Parameters that hold a value.
        /// </summary>
        internal static ParameterFilters Default { get; } = new ParameterFilters(parameter => parameter.StorageType != StorageType.None);

        private readonly Func<Parameter, bool> accepts;

        private ParameterFilters(Func<Parameter, bool> accepts)
        {
            this.accepts = accepts;
        }

        internal bool Accepts(Parameter parameter) => accepts(parameter);
    }
}

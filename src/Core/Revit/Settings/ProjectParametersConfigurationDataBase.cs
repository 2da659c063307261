using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The project parameters that features such as schedules show, one row each.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ProjectParametersConfigurationDataBase<TParameterData> : ConfigurationDataBase
        where TParameterData : ProjectParameterData, new()
    {
        public TParameterData[] ParameterData { get; set; } = Array.Empty<TParameterData>();

        /// <summary>
        /// Pairs each schedule command's name with the name of the flag property that marks a
        /// parameter for that schedule.
        /// </summary>
        internal abstract override (string, string)[] GetScheduleFilters();

        /// <summary>
        /// The extra columns of the settings grid: caption first, field name second.
        /// </summary>
        internal (string, string)[] GetParameterNames() => GetScheduleFilters();

        /// <summary>
        /// The stored form of a configuration that has no rows yet.
        /// </summary>
        protected static string DefaultData<TConfig>() where TConfig : ConfigurationDataBase, new() =>
            new TConfig().SerializeToString();
    }
}

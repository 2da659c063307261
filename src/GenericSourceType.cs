namespace alleBex
{
    /// <summary>
    /// Dialog settings bound to a typed configuration object
    /// </summary>
    internal interface GenericSourceType<TSettings> : IDialogSettings
        where TSettings : alleBex.Core.Revit.Framework.ConfigurationDataBase, new()
    {
        /// <summary>
        /// The configuration held by this source
        /// </summary>
        TSettings Settings { get; set; }
    }
}

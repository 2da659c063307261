namespace alleBex.Core.Revit.Sleeves
{
    public partial class SleevesConfigurationData
    {
        /// <summary>
        /// The box-out rules grid keeps its layout, is edited in a modal dialog and has a navigator,
        /// as the sleeve rules grid does.
        /// </summary>
        internal bool IsConflictUpdateSupported => true;

        internal bool IsConflictReplaceSupported => true;

        internal bool IsConflictNoActionSupported => true;
    }
}

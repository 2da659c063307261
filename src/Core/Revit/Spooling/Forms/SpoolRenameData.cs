/*
 * Carries one rename proposal: the target spool or prefab package, plus its old and new names.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed class SpoolRenameData
    {
        #region Public Properties
        public SpoolManagerDataBase Spool { get; set; }
        public PreFabPackage PreFabPackage { get; set; }
        public string OldName { get; set; }
        public string NewName { get; set; }
        public string DisplayName => $"{OldName}_REV_";
        #endregion
    }
}

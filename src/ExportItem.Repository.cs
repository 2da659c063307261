using DevExpress.XtraEditors.Repository;

namespace alleBex
{
  internal sealed partial class ExportItem
  {
    /// <summary>
    /// The editor's settings are a <see cref="SyncTargetType"/>, as <see cref="Items"/> reads them.
    /// </summary>
    protected override RepositoryItem CreateRepositoryItem() => new SyncTargetType();
  }
}

using Autodesk.Revit.DB;

namespace alleBex
{
  internal sealed partial class FamilyFilterUpdaterApp
  {
    private sealed partial class UpdateContext
    {
      /// <summary>
      /// A marked elbow below the angle threshold gets the same mark text as a flagged item.
      /// </summary>
      internal void UpdateFlaggedInstance(FamilyInstance instance)
      {
        this.UpdateMarkParameter(instance);
      }
    }
  }
}

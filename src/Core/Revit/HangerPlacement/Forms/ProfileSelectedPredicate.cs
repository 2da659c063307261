namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal sealed class ProfileSelectedPredicate
    {
    }
}

using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Structure;

namespace alleBex
{
    internal sealed partial class PlaceDuctBankCommand
    {
        private sealed partial class PlacementContext
        {
            /// <summary>
            /// Places one block at the placement's hub point, turned to its direction and sized
            /// to cover its conduits, and records the conduits' layout on it.
            /// </summary>
            internal void PlaceElement(PlacementInfo placement)
            {
                var conduits = placement.Slots.Select(slot => slot.Element).OfType<Conduit>().ToArray();
                var horizontalCover = placement.Intersections.First;
                var verticalCover = placement.Intersections.Second;
                var (width, height) = CalculateBlockSize(Configuration, horizontalCover, verticalCover);

                var block = Document.Create.NewFamilyInstance(placement.HubPoint, FamilySymbol, StructuralType.NonStructural);
                block.RotateElement(Line.CreateUnbound(placement.HubPoint, XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(placement.Direction, XYZ.BasisZ));
                ConnectorFilters.SetParameterValue(block, ResourceStrings.GetString(303801), width);
                ConnectorFilters.SetParameterValue(block, ResourceStrings.GetString(303812), height);
                Document.Regenerate();

                PlaceConduits(block, horizontalCover, verticalCover, GetConduitPoints(block, conduits));
            }

            /// <summary>
            /// Whether the element is of a category that duct banks are placed on.
            /// </summary>
            internal bool IsAllowed(Element element)
            {
                return Sequences.IsAnyOf(ConnectorFilters.GetCategory(element), SupportedCategories);
            }
        }
    }
}

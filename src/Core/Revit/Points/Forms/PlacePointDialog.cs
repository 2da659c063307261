/*
 * Validation callbacks registered by the dialog's constructor: a starting-number warning, a gate
 * limiting the offset number check to grid placement, and a message when grid placement has no
 * direction.
 */
namespace alleBex.Core.Revit.Points.Forms
{
    internal sealed partial class PlacePointDialog : ValidatableForm
    {
        private string LookupTextEditText(ExportItem textEdit)
        {
            if (PointUtilities.IsValidPointNumber(textEdit.Text))
            {
                return null;
            }

            return string.Format(Strings.StartingPointNumberUnavailable, StartingPointNumberLabelControl.Text);
        }

        private bool IsCompleteView() =>
            PlacementOption == PointKind.Grid;

        /// <summary>
        /// Null means valid, so single or undefined placement always passes.
        /// </summary>
        private string DescriptionLabelText() =>
            PlacementOption != PointKind.Grid || PlacementDirections != Direction.None
                ? null
                : Strings.PlacementOfGridRequiresDirectionSelectionOnFamilyToBePlacedT();
    }
}

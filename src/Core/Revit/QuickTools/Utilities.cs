using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Tools;

namespace alleBex.Core.Revit.QuickTools
{
    internal static class Utilities
    {
        /// <summary>
        /// Asks for the MEP curves to offset, then the insertion point on them and the point to
        /// offset them to; the offset lies in the plane of the active view. Null when the user
        /// cancels or picks no MEP curve.
        /// </summary>
        internal static Element[] PickFaceAndSelect2dElements(UIDocument uiDocument, out XYZ start, out XYZ end, out Plane normal)
        {
            Document document = uiDocument.Document;
            View view = uiDocument.ActiveView;
            normal = Plane.CreateByNormalAndOrigin(view.ViewDirection, view.Origin);
            start = null;
            end = null;
            try
            {
                Element[] picks = uiDocument.Selection.PickObjects(ObjectType.Element, QuickToolsResources.MultiRunElementSelectionPrompt)
                    .Select(reference => document.GetElement(reference))
                    .OfType<MEPCurve>()
                    .ToArray<Element>();
                if (picks.Length == 0)
                {
                    return null;
                }
                start = uiDocument.Selection.PickPoint(QuickToolsResources.OffsetInsertionPointPrompt);
                end = uiDocument.Selection.PickPoint(QuickToolsResources.OffsetQuadrantPrompt);
                return picks;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// Offsets each picked curve from the insertion point towards the target point, in one
        /// transaction. Returns whether the command goes on: false when an offset does not fit.
        /// </summary>
        internal static bool RunOffsetForm2(Document document, OffsetConfigurationData config, Element[] picks, OffsetElbowBuilder form, XYZ start, XYZ end, Plane normal)
        {
            bool built = true;
            document.RunInTransaction("Offset", () =>
            {
                foreach (MEPCurve curve in picks.OfType<MEPCurve>())
                {
                    built &= form.TryBuild(curve, start, end, normal);
                }
            });
            if (!built)
            {
                TaskDialog.Show(QuickToolsResources.OffsetOtherFailure, QuickToolsResources.OffsetDoesntFit);
            }
            return built;
        }
    }
}

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// A hanger placing command: its Execute runs <see cref="TryPlaceHangers"/> only. The first commit
    /// holds no placement loop, so no hanger is placed: <see cref="RequiresLinkedModels"/> and
    /// <see cref="IsUnsupportedElement"/> are read by nothing, and HangerPlacementButton's
    /// MeasureSupportLength (the one caller of its GetSearchDirection) is called by nothing.
    /// </summary>
    internal abstract class HangerCommandBase : CommandBase2
    {
        private protected new virtual string ClassName => base.ClassName;

        /// <summary>
        /// The document of the run in progress.
        /// </summary>
        internal Document Document => CommandData.Application.ActiveUIDocument.Document;

        /// <summary>
        /// The hanger type that the command places.
        /// </summary>
        internal FamilySymbol HangerSymbol { get; set; }

        public new virtual string LongDescription => base.LongDescription;

        /// <summary>
        /// Whether hangers are also placed on elements of linked models; read by nothing.
        /// </summary>
        private protected virtual bool RequiresLinkedModels => false;

        /// <summary>
        /// Whether the element takes no hanger from this command; called by nothing.
        /// </summary>
        private protected abstract bool IsUnsupportedElement(Element element);

        private protected abstract bool TryPlaceHangers();

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return TryPlaceHangers() ? Result.Succeeded : Result.Cancelled;
        }
    }
}

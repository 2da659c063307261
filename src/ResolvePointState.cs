using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Carries a point pick into a transaction: the pick needs a work plane on the view, and
    /// setting one changes the model.
    /// </summary>
    internal sealed class ResolvePointState
    {
        public ConnectorQueries owner;

        public string name;

        public XYZ result;

        public UIDocument context;

        public View origin;

        internal void Execute()
        {
            origin.SketchPlane = SketchPlane.Create(context.Document, Plane.CreateByNormalAndOrigin(origin.ViewDirection, origin.Origin));
            result = context.Selection.PickPoint(name);
        }
    }
}

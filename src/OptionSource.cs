using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The view that sleeve placement takes its options from.
    /// </summary>
    internal sealed class OptionSource
    {
        public OptionSource(View view)
        {
            View = view;
        }

        public View View { get; }

        /// <summary>
        /// The view when it is a 3D view, otherwise null.
        /// </summary>
        public View3D GetView3D() => View as View3D;
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Picks a point in a view from the elements under the cursor: derived pickers say which
    /// elements count and where on them the point snaps.
    /// </summary>
    internal abstract class ViewPointPicker
    {
        protected ViewPointPicker(View view)
        {
            View = view;
        }

        public View View { get; }

        protected abstract bool AllowElement(Element element);

        public abstract XYZ GetSnapPoint(IEnumerable<(Element, RevitLinkInstance)> hitElements, IEnumerable<Reference> hits, out (Element, RevitLinkInstance)[] userClickedAll);
    }
}

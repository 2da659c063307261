using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdCollectionHolder
    {
        /// <summary>
        /// No id list: a collection over it takes every element of the document or view.
        /// </summary>
        internal static readonly ICollection<ElementId> Elements = null;
    }
}

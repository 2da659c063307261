/*
 * Declares a predicate delegate over an edge and two vertices, plus two sealed classes that each
 * hold a single static field of their own type.
 */
using Autodesk.Revit.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace alleBex
{
    /// <summary>
    /// Because TVertex is contravariant, a predicate written for a base vertex type can be used
    /// wherever one for a derived type is expected.
    /// </summary>
    internal delegate bool EdgeMatchPredicate<in TVertex>([Tracked] IEndpoints<TVertex> edge, [Tracked] TVertex source, [Tracked] TVertex target);

    internal sealed class Sentinel5
    {
        protected internal readonly static Sentinel5 Instance;
    }

    internal sealed class EmptyMarker2
    {
        internal static readonly EmptyMarker2 Empty;
    }
}

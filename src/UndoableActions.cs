/*
 * Declares a generic contract exposing a settable Tag plus a Changed event, and a QuikGraph
 * vertex-event handler signature.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using System;

namespace alleBex
{
    interface ITaggable<T>
    {
        event EventHandler Changed;
        [Cached]
        T Tag { get; set; }
    }

    /// <summary>
    /// Sender and args are both annotated NotNull.
    /// </summary>
    internal delegate void VertexEventHandler<TVertex>([NotNull] object sender, [NotNull] QuikGraph.VertexEventArgs<TVertex> args);
}

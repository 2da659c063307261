/*
 * Wraps Revit's ElementTransformUtils as extension methods on Element, Document and View, so
 * elements can be copied, moved, rotated and mirrored without passing the document and id
 * separately. Element overloads forward to the Document overloads using the element's own document
 * and id. Id sequences become collections before the Revit call, and the move and rotate guards
 * skip the call when a value means no change.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class ElementExtensions
    {
        /// <summary>
        /// An argument that already implements ICollection, such as a List, is passed through as
        /// is; any other sequence, such as a LINQ query, is enumerated once into a new list.
        /// </summary>
        private static ICollection<T> ToCollection<T>(this IEnumerable<T> source) => source is ICollection<T> collection ? collection : source.ToList();

        /// <summary>
        /// True only for a non-null vector of nonzero length: null or (0,0,0) gives false, (1,0,0)
        /// gives true.
        /// </summary>
        private static bool IsXYZFlipped(XYZ translateBy) => translateBy is null ? false : !translateBy.IsZeroLength();

        /// <summary>
        /// Copies the element offset by translateBy rather than moving it, and returns the ids of
        /// the new elements.
        /// </summary>
        public static ICollection<ElementId> GetMoveTargets(this Element element, XYZ translateBy) => ElementTransformUtils.CopyElement(element.Document, element.Id, translateBy);

        public static ICollection<ElementId> CopyElement(this Document source, ElementId id, XYZ translateBy) => ElementTransformUtils.CopyElement(source, id, translateBy);

        public static ICollection<ElementId> CopyElements(this Document source, IEnumerable<ElementId> ids, XYZ translateBy) => ElementTransformUtils.CopyElements(source, ids.ToCollection(), translateBy);

        public static ICollection<ElementId> CopyElements(this Document source, IEnumerable<ElementId> ids, Document destination, Transform transformationMatrix, CopyPasteOptions options) => ElementTransformUtils.CopyElements(source, ids.ToCollection(), destination, transformationMatrix, options);

        public static ICollection<ElementId> CopyElements(this View source, IEnumerable<ElementId> ids, View destination, Transform transformationMatrix, CopyPasteOptions options) => ElementTransformUtils.CopyElements(source, ids.ToCollection(), destination, transformationMatrix, options);

        public static void MoveElement(this Element element, XYZ translateBy) => MoveElement(element.Document, element.Id, translateBy);

        public static void MoveElement(this Document source, ElementId id, XYZ translateBy)
        {
            // A null or zero vector returns without calling Revit, so the element stays where it
            // is.
            if (IsXYZFlipped(translateBy))
                ElementTransformUtils.MoveElement(source, id, translateBy);
        }

        public static void MoveElements(this Document source, IEnumerable<ElementId> ids, XYZ translateBy)
        {
            if (IsXYZFlipped(translateBy))
                ElementTransformUtils.MoveElements(source, ids.ToCollection(), translateBy);
        }

        public static void RotateElement(this Element element, Autodesk.Revit.DB.Line axis, double angle) => RotateElement(element.Document, element.Id, axis, angle);

        public static void RotateElement(this Document source, ElementId id, Autodesk.Revit.DB.Line axis, double angle)
        {
            // Skips only an angle exactly equal to 2π radians, a full turn; any other value,
            // including 0 or -2π, still goes to Revit.
            if (angle != Math.PI * 2.0)
                ElementTransformUtils.RotateElement(source, id, axis, angle);
        }

        public static void RotateElements(this Document source, ICollection<ElementId> ids, Autodesk.Revit.DB.Line axis, double angle)
        {
            if (angle != Math.PI * 2.0)
                ElementTransformUtils.RotateElements(source, ids, axis, angle);
        }

        public static void MirrorElement(this Element element, Plane plane) => MirrorElement(element.Document, element.Id, plane);

        public static void MirrorElement(this Document source, ElementId id, Plane plane) => ElementTransformUtils.MirrorElement(source, id, plane);

        /// <summary>
        /// With mirrorCopies true, Revit mirrors copies and leaves the originals in place.
        /// </summary>
        public static IEnumerable<ElementId> MirrorElements(this Document source, IEnumerable<ElementId> ids, Plane plane, bool mirrorCopies) => ElementTransformUtils.MirrorElements(source, ids.ToCollection(), plane, mirrorCopies);
    }
}

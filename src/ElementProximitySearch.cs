using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Finds the elements that a ray from a point meets within a distance, by their bounding
    /// boxes, nearest first.
    /// </summary>
    internal static class ElementProximitySearch
    {
        /// <summary>
        /// Casts a ray from the origin along the direction and offers each element it meets within
        /// the search distance to the callback (element, linked element id, distance, whether the
        /// hit is closer than the tolerance). The elements the callback keeps are returned; with
        /// stopAtFirstHit the search ends at the first one kept. Elements of linked models are
        /// offered as their link instance with the id of the element inside the link.
        /// </summary>
        internal static Element[] FindNearbyElements(FamilyInstance instance, XYZ origin, bool includeLinkedModels, double tolerance, double searchDistance, Func<Element, ElementId, double, bool, bool> callback, bool stopAtFirstHit, IEnumerable<FamilyInstance> excludedInstances, XYZ direction, View3D view)
        {
            Document document = instance.Document;
            var excludedIds = new HashSet<ElementId>((excludedInstances ?? Enumerable.Empty<FamilyInstance>()).Where(e => e != null).Select(e => e.Id)) { instance.Id };
            var hits = new List<(Element element, ElementId linkedElementId, double distance)>();
            foreach (Element element in new FilteredElementCollector(document).WhereElementIsNotElementType())
            {
                if (excludedIds.Contains(element.Id))
                    continue;
                if (element is RevitLinkInstance link)
                {
                    Document linkDocument = link.GetLinkDocument();
                    if (!includeLinkedModels || linkDocument == null)
                        continue;
                    Transform inverse = link.GetTotalTransform().Inverse;
                    XYZ linkOrigin = inverse.OfPoint(origin);
                    XYZ linkDirection = inverse.OfVector(direction);
                    foreach (Element linked in new FilteredElementCollector(linkDocument).WhereElementIsNotElementType())
                    {
                        double linkedDistance = RayDistance(linked.get_BoundingBox(null), linkOrigin, linkDirection);
                        if (linkedDistance <= searchDistance)
                            hits.Add((link, linked.Id, linkedDistance));
                    }
                    continue;
                }
                double distance = RayDistance(element.get_BoundingBox(view), origin, direction);
                if (distance <= searchDistance)
                    hits.Add((element, ElementId.InvalidElementId, distance));
            }

            var found = new List<Element>();
            foreach (var hit in hits.OrderBy(h => h.distance))
            {
                if (!callback(hit.element, hit.linkedElementId, hit.distance, hit.distance < tolerance))
                    continue;
                found.Add(hit.element);
                if (stopAtFirstHit)
                    break;
            }
            return found.ToArray();
        }

        /// <summary>
        /// The distance along the ray to where it enters the box, or infinity when it misses.
        /// </summary>
        private static double RayDistance(BoundingBoxXYZ box, XYZ origin, XYZ direction)
        {
            if (box == null)
                return double.PositiveInfinity;
            double near = 0, far = double.PositiveInfinity;
            double[] o = { origin.X, origin.Y, origin.Z }, d = { direction.X, direction.Y, direction.Z };
            double[] min = { box.Min.X, box.Min.Y, box.Min.Z }, max = { box.Max.X, box.Max.Y, box.Max.Z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-12)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                        return double.PositiveInfinity;
                    continue;
                }
                double t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : double.PositiveInfinity;
        }
    }
}

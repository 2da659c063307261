/*
 * Declares an immutable record that pairs a Revit reference and element with a distance.
 */
using System.Windows;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    /// <summary>
    /// As a positional record, two hits are equal only when all three members compare equal.
    /// </summary>
    internal sealed record ProximityHit(Reference Reference, Element Element, double Distance);
}

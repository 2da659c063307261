using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ReportWriter
    {
        private readonly List<(ElementKey, Line)> lines = new List<(ElementKey, Line)>();

        internal void AddLine(Line line, ElementKey key) => lines.Add((key, line));
    }
}

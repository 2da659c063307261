using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A document event handed out by an <see cref="EventHub"/>: which kind it is and the document it
    /// happened to.
    /// </summary>
    internal sealed class WorksharingEventArgs : EventArgs
    {
        internal WorksharingEventArgs(FamilyRecord kind, Document document)
        {
            Kind = kind;
            Document = document;
        }

        internal FamilyRecord Kind { get; }

        internal Document Document { get; }
    }
}

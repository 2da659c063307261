using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// One request to load a family into a document; the callback receives the loaded type.
    /// </summary>
    internal sealed class FamilyLoadRequest
    {
        public FamilyLoadRequest(Document document, ReferencedDefinitionSix definition, Action<FamilySymbol> callback)
        {
            Document = document;
            Definition = definition;
            Callback = callback;
        }

        public Document Document { get; }

        public ReferencedDefinitionSix Definition { get; }

        public Action<FamilySymbol> Callback { get; }
    }
}

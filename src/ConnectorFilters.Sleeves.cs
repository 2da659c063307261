using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using static Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Pipes and conduits cut as pipework; ducts by the shape of their first connector.
        /// </summary>
        public static PartCutType GetCutType(this Element element)
        {
            switch (GetBuiltInCategory(element))
            {
                case BuiltInCategory.OST_PipeCurves:
                case BuiltInCategory.OST_FlexPipeCurves:
                case BuiltInCategory.OST_Conduit:
                    return PartCutType.Pipework;
                case BuiltInCategory.OST_DuctCurves:
                case BuiltInCategory.OST_FlexDuctCurves:
                    switch (GetConnectors(element).FirstOrDefault()?.Shape)
                    {
                        case ConnectorProfileType.Rectangular:
                            return PartCutType.DuctRectangular;
                        case ConnectorProfileType.Round:
                            return PartCutType.DuctRound;
                        case ConnectorProfileType.Oval:
                            return PartCutType.DuctOval;
                    }
                    break;
            }
            return PartCutType.Unknown;
        }

        public static IEnumerable<Element> CollectElements(this ICollection<ElementId> ids, Document document) =>
            ids.Select(document.GetElement).Where(element => element != null);

        /// <summary>
        /// The symbol of the named family with the named type.
        /// </summary>
        public static FamilySymbol FindSymbol(this Document document, string typeName, string levelName, string familyName, SymbolPlacement placement) =>
            new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(symbol => symbol.FamilyName == familyName && symbol.Name == typeName);

        /// <summary>
        /// The levels of the document, lowest first.
        /// </summary>
        public static Level[] ForDocument(this Document document) => Lookup(document);

        public static void UpdateConnectors(this Document document) => document.Regenerate();
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The names of the parameters of the document's elements of the categories, of the kinds
        /// the scope names, that the filters accept; each name once.
        /// </summary>
        public static string[] GetParameters(Document document, IEnumerable<BuiltInCategory> categories, ParameterScope scope, bool sorted, ParameterFilters filters)
        {
            IEnumerable<string> names = new FilteredElementCollector(document)
                .WherePasses(CreateCategoryFilter(categories))
                .SelectMany(element => element.Parameters.Cast<Parameter>())
                .Where(parameter => IsOfKind(parameter, scope) && filters.Accepts(parameter))
                .Select(parameter => parameter.Definition.Name)
                .Distinct();
            return (sorted ? names.OrderBy(name => name) : names).ToArray();
        }

        public static BuiltInCategory AsBuiltInCategory(this ElementId id) => (BuiltInCategory)id.IntegerValue;

        /// <summary>
        /// Offers the parameter names in a dynamic name editor.
        /// </summary>
        public static void SetParameters(this RepositoryItemPopupContainerEdit properties, IEnumerable<string> parameterNames)
        {
            SyncTargetType items = (SyncTargetType)properties;
            items.Values.Clear();
            items.AddRange(parameterNames);
        }
    }
}

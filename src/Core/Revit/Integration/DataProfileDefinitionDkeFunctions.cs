using System.Collections.Generic;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The texts the profiles grid shows for a profile's direction and selection scope.
    /// </summary>
    internal static class DataProfileDefinitionDkeFunctions
    {
        internal static Dictionary<FieldDirection, string> DirectionLabels => new Dictionary<FieldDirection, string>
        {
            { FieldDirection.Export, IntegrationResources.Direction_Export },
            { FieldDirection.Import, IntegrationResources.Direction_Import }
        };

        internal static Dictionary<SelectionScope, string> SelectionScopeLabels => new Dictionary<SelectionScope, string>
        {
            { SelectionScope.All, IntegrationResources.SelectionScope_Project }
        };
    }
}

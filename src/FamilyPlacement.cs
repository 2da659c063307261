using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    /// <summary>
    /// Places point family instances and keeps their numbers unique: each point carries its
    /// number, layer, description and status in instance parameters.
    /// </summary>
    internal static class FamilyPlacement
    {
        internal enum TransformOption
        {
            MultipleSelect,
        }

        internal enum PlacementMode
        {
            Standard,
        }

        /// <summary>
        /// The first type of the named family; null, with the family name as the message, when
        /// the document holds none.
        /// </summary>
        internal static FamilySymbol GetFamilySymbol(Document document, string familyName, out string errorMessage)
        {
            FamilySymbol symbol = new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(s => s.FamilyName == familyName);
            errorMessage = symbol == null ? familyName : null;
            return symbol;
        }

        /// <summary>
        /// The point instances of the document and their numbers.
        /// </summary>
        internal static void GetInstances(Document document, TransformOption option, out FamilyInstance[] instances, out string[] names)
        {
            instances = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(instance => ConnectorFilters.TryGetParameter(instance, ResourceStrings.Get(89003), out _, ParameterScope.Instance))
                .ToArray();
            names = instances.Select(instance => ConnectorFilters.GetParameterValue<string>(instance, ResourceStrings.Get(89003), "", ParameterScope.Instance)).ToArray();
        }

        /// <summary>
        /// The number to use after the current one: moved on by one when asked, and past every
        /// number already in the list. The flag tells whether it differs from the current one.
        /// </summary>
        internal static (string, bool) GetNextName(string current, List<string> names, bool increment)
        {
            string name = current ?? "";
            if (increment)
                name = Increment(name);
            while (names.Contains(name))
                name = Increment(name);
            return (name, name != current);
        }

        /// <summary>
        /// Adds one to the trailing digits, keeping their width; a name without them gets a 1.
        /// </summary>
        private static string Increment(string name)
        {
            int digits = name.Length - name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length;
            if (digits == 0)
                return name + "1";
            string prefix = name.Substring(0, name.Length - digits);
            string number = (long.Parse(name.Substring(prefix.Length)) + 1).ToString();
            return prefix + number.PadLeft(digits, '0');
        }

        internal static void ClearInstance(FamilyInstance instance)
        {
            instance.Document.Delete(instance.Id);
        }

        /// <summary>
        /// Places a point at the location and writes its number, layer, description and status.
        /// </summary>
        internal static FamilyInstance PlaceInstance(Document document, Element host, XYZ point, string number, string layer, FamilySymbol symbol, string description, PlacementMode mode, string status)
        {
            if (!symbol.IsActive)
                symbol.Activate();
            FamilyInstance instance = host == null
                ? document.Create.NewFamilyInstance(point, symbol, StructuralType.NonStructural)
                : document.Create.NewFamilyInstance(point, symbol, host, StructuralType.NonStructural);
            SetPointData(instance, number, layer, description, status);
            return instance;
        }

        internal static void SetPointData(FamilyInstance instance, string number, string layer, string description, string status)
        {
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.Get(89003), number);
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.Get(89136), layer);
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.Get(89034), description);
            ConnectorFilters.SetParameterValue(instance, ResourceStrings.Get(87619), status);
        }
    }
}

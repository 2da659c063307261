using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        public static IEnumerable<Connector> eGetConnectorSet(this Element element) => GetConnectors(element);

        public static Element eElementManager(this Connector connector) => connector?.Owner;

        /// <summary>
        /// A key that finds the connector again after its owner is regenerated: the owner's id and
        /// the connector's id.
        /// </summary>
        public static string GetConnectorKey(this Connector connector) => connector.Owner.Id.IntegerValue + ":" + connector.Id;

        /// <summary>
        /// The connector that <see cref="GetConnectorKey"/> named, or null when its owner is gone.
        /// </summary>
        public static Connector FindConnector(this Document document, string connectorKey)
        {
            string[] parts = connectorKey.Split(':');
            return document.GetElement(new ElementId(int.Parse(parts[0])))?.GetConnectorById(int.Parse(parts[1]));
        }

        public static string GetConnectionKey(Connector connector) => GetConnectorKey(connector);

        public static Connector FindConnection(Document document, string connectionKey) => FindConnector(document, connectionKey);

        /// <summary>
        /// The title block placed on the sheet, or null.
        /// </summary>
        public static FamilyInstance GetTitleBlock(ViewSheet viewSheet) =>
            new FilteredElementCollector(viewSheet.Document, viewSheet.Id).OfCategory(BuiltInCategory.OST_TitleBlocks).OfType<FamilyInstance>().FirstOrDefault();

        public static string GetTitleBlockName(FamilyInstance titleBlock) => titleBlock.Symbol?.FamilyName;

        public static string GetTitleBlockTypeName(FamilyInstance titleBlock) => titleBlock.Symbol?.Name;

        public static StructuralType GetStructuralType(Element element) => (element as FamilyInstance)?.StructuralType ?? StructuralType.NonStructural;

        public static FabricationConfiguration GetConfiguration(Document document) => FabricationConfiguration.GetFabricationConfiguration(document);

        /// <summary>
        /// The height of the plane above or below the point, measured vertically.
        /// </summary>
        public static double GetElevationOnPlane(Plane plane, XYZ point)
        {
            XYZ normal = plane.Normal;
            return plane.Origin.Z - (normal.X * (point.X - plane.Origin.X) + normal.Y * (point.Y - plane.Origin.Y)) / normal.Z;
        }

        public static IEnumerable<Family> Families(this Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(Family)).Cast<Family>();

        /// <summary>
        /// The document's family of the name; else the family loaded from the path, when one is
        /// given. A path that loads nothing is listed in the errors.
        /// </summary>
        public static Family FindOrLoadFamily(Document document, string familyName, string familyPath, bool fromProject, FamilyLoadErrors loadErrors)
        {
            Family family = Families(document).FirstOrDefault(f => f.Name == familyName);
            if (family != null || string.IsNullOrEmpty(familyPath))
            {
                return family;
            }
            if (!document.LoadFamily(familyPath, out family))
            {
                loadErrors.Messages.Add(familyPath);
            }
            return family;
        }

        /// <summary>
        /// The document's family of the name, else the one the file holds, loaded if the document
        /// does not hold it yet; with reload the file is loaded first.
        /// </summary>
        public static Family GetOrLoadFamily(this Document document, string familyName, string familyPath, bool reload, IFamilyLoadOptions familyLoadOptions)
        {
            Family family = reload ? null : Families(document).FirstOrDefault(f => f.Name == familyName);
            if (family == null && !document.LoadFamily(familyPath, familyLoadOptions, out family))
            {
                family = Families(document).FirstOrDefault(f => f.Name == Path.GetFileNameWithoutExtension(familyPath));
            }
            return family;
        }

        /// <summary>
        /// The title block type names of the document by their family name.
        /// </summary>
        public static Dictionary<string, string[]> GetTitleBlockTypes(this Document document) =>
            new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_TitleBlocks).WhereElementIsElementType().OfType<FamilySymbol>()
                .GroupBy(symbol => symbol.FamilyName)
                .ToDictionary(group => group.Key, group => group.Select(symbol => symbol.Name).ToArray());

        public static string[] GetTitleBlocks(this Document document) => GetTitleBlockTypes(document).Keys.ToArray();

        /// <summary>
        /// The document's stored settings of the type.
        /// </summary>
        public static IEnumerable<T> GetElements<T>(this Document document) where T : ConfigurationDataBase, new() =>
            new[] { JsonDeserializer.Load<T>(document) };

        public static string FirstFamilyTypeName(this Element element) => GetTypeName(element);

        public static double GetLength(this Element element) => GetLocationCurve(element)?.Length ?? 0.0;

        public static Color ToColor(System.Drawing.Color color) => new Color(color.R, color.G, color.B);

        public static Dictionary<string, ElementId> GetImageIdsByName(this Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(ImageType)).GroupBy(e => e.Name).ToDictionary(g => g.Key, g => g.First().Id);

        public static Dictionary<string, ElementId> GetLoadClassificationIdsByName(this Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(ElectricalLoadClassification)).GroupBy(e => e.Name).ToDictionary(g => g.Key, g => g.First().Id);

        public static BuiltInCategory Category(this Category category) => ToBuiltInCategory(category);

        public static BuiltInCategory Category(this Element element) => GetBuiltInCategory(element);
    }
}

using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.SystemFamilies
{
    /// <summary>
    /// The bend dimensions of the bend families, one lookup item per family and conduit size.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BendFamilyConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Sizes within this distance of each other count as the same size.
        /// </summary>
        private const double SizeTolerance = 1e-6;

        public BendFamilyConfigurationData()
        {
        }

        internal override Guid RevitStorageSchemaGuid => new Guid("75a1ce20-d94e-4b49-a96b-44f32741aa6f"); // don't localize

        internal override string RevitFieldName => "Ic5D-zj5QMKSabZ6Qn91sw"; // don't localize

        public BendFamilyConfigurationLookupItem[] LookupItems { get; set; } = Array.Empty<BendFamilyConfigurationLookupItem>();

        /// <summary>
        /// The item for the bend's family name and the diameter of its first connector, or null
        /// when there is none.
        /// </summary>
        internal BendFamilyConfigurationLookupItem GetLookupItem(FamilyInstance bend)
        {
            Connector connector = bend.MEPModel?.ConnectorManager?.Connectors.Cast<Connector>().FirstOrDefault();
            double size = connector == null ? 0.0 : connector.Radius * 2.0;
            string familyName = bend.Symbol.Family.Name;
            return LookupItems.FirstOrDefault(item =>
                string.Equals(item.FamilyName, familyName, StringComparison.OrdinalIgnoreCase) &&
                Math.Abs(item.Size - size) <= SizeTolerance);
        }
    }
}

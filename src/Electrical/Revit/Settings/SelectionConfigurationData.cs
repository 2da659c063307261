/*
 * Defines the electrical selection configuration: a storage schema identifier, the list of Revit
 * categories selected by default, and the default configuration text built from that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex.Electrical.Revit.Settings
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectionConfigurationData : SelectionConfigurationDataBase
    {

        #region Constructor(s)

        public SelectionConfigurationData()
        {
            
        }


        internal override Guid RevitStorageSchemaGuid =>
            new Guid("56BCF24D-8A6A-4B9F-9376-32C1E80B8A64");

        #endregion

        #region Factory Method(s)

        internal override StorageSchema CreateStorageSchema() => new StorageSchema();

        /// <summary>
        /// Builds a new list on each call, so a caller that changes it does not alter later
        /// defaults.
        /// </summary>
        internal override List<BuiltInCategory> CreateInstance() =>
            new List<BuiltInCategory>
                {
                    BuiltInCategory.OST_ElectricalCircuit,
                    BuiltInCategory.OST_Conduit,
                    BuiltInCategory.OST_FabricationHangers,
                    BuiltInCategory.OST_ElectricalFixtures,
                    BuiltInCategory.OST_ElectricalEquipment,
                    BuiltInCategory.OST_ElectricalWireArcLength,
                    BuiltInCategory.OST_ElectricalDistance
                };

        /// <summary>
        /// Appends each category's integer value followed by a comma, then trims the trailing
        /// comma: categories with values 1 and 2 give "1,2", and an empty list would give an empty
        /// string.
        /// </summary>
        internal override string DefaultConfigurationData =>
            this.
            CreateInstance().
            Aggregate(
                string.Empty,
                (Stack, Category) => Stack + (int)Category + ",").
            TrimEnd(',');
        #endregion
    }
}

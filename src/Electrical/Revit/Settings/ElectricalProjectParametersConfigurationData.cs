/*
 * Supplies the electrical variant of the project-parameter configuration: the storage schema
 * identifier, the field name and the default data it is kept under. It also pairs each schedule
 * command with the parameter flag tied to it. ShowSettingsDialog validates the given form and then
 * opens the shared settings dialog for this configuration type.
 */
using System;
using System.ComponentModel;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Settings;

namespace alleBex.Electrical.Revit.Settings
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class ElectricalProjectParametersConfigurationData : ProjectParametersConfigurationDataBase<ElectricalProjectParameterData>
    {
        #region Constructor(s)

        public ElectricalProjectParametersConfigurationData()
        {
            
        }

        internal override Guid RevitStorageSchemaGuid => new Guid("AB76F8DC-6564-4ED4-97EA-B172FDB5E3CC");

        internal override string RevitFieldName => "ConfigurationData";

        internal override string DefaultConfigurationData => DefaultData<ElectricalProjectParametersConfigurationData>();

        #endregion

        #region Factory Method(s)

        internal override StorageSchema CreateStorageSchema() => new StorageSchema();

        /// <summary>
        /// Pairs a command's Name with the name of its flag, so conduit runs map to
        /// ShowInConduitRunSchedule and cables to ShowInCableSchedule.
        /// </summary>
        internal override (string, string)[] GetScheduleFilters()
        {
            // This instance exists only so GetPropertyName can resolve the flag names from the
            // lambdas; its flag values are never read.
            var Instance = new ElectricalProjectParameterData();
            return
                new (string, string)[]
                    {
                        (new ParameterPushCommand4().Name,
                         Instance.GetPropertyName(
                             Value => Value.ShowInConduitRunSchedule)),

                        (new CableScheduleCommand().Name,
                         Instance.GetPropertyName(
                             Value => Value.ShowInCableSchedule))
                    };
        }

        #endregion


        #region  Method(s)

        internal static void ShowSettingsDialog(
            Document document,
            SettingsForm settingsForm)
        {
            // Validation of the form runs before the dialog is opened, and the dialog works from
            // the document alone.
            settingsForm.Validate();

            var Result =
                DialogService.ShowSettingsDialog<ElectricalProjectParametersConfigurationData>(document);
        }

        #endregion
    }
}

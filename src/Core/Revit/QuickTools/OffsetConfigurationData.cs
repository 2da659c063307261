using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.QuickTools
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class OffsetConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("7b24d850-9ce7-4e31-8be4-45065b613f04");

        internal override string RevitFieldName => "OffsetConfigurationData";

        public double[] Angles { get; set; } = Array.Empty<double>();

        public bool RepeatCommand { get; set; }

        /// <summary>
        /// Null for an angle above 0 and up to 90 degrees, otherwise the message that says so;
        /// angles are in radians.
        /// </summary>
        internal static string GetAngleValidationMessage(double angle, string fieldName) =>
            angle > 0 && angle <= Math.PI / 2
                ? null
                : string.Format(CommonResources.ValueMustBetBetween, fieldName, 0, 90);
    }
}

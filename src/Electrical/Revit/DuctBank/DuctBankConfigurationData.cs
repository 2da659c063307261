/*
 * Holds duct bank placement settings on top of ConfigurationDataBase, which receives its Revit
 * storage schema, field name, default result, default data and user-specific flag from the
 * overrides here. Two static helpers work on a Revit document: one collects family symbols of a
 * table-chosen category and filters them, and the other runs a validation through a
 * parameter-ensure callback and reports the outcome.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using alleBex.Core.Electrical.Standards;
using alleBex.Core.Framework;
using alleBex.Core.Revit.Framework;
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex.Electrical.Revit.DuctBank
{
    [Serializable()]
    public class DuctBankConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Set per instance by the initializer, so each new object starts with the table value
        /// before any deserialized or user value replaces it.
        /// </summary>
        public double Tolerance { get; set; } = ConstantTable.GetDouble(64864);

        public DuctBankConfigurationData()
        {
        }

        internal override Guid RevitStorageSchemaGuid => new Guid(StringTable.GetString(281522));

        internal override string RevitFieldName => StringTable.GetString(281595);

        internal override ConfigurationResult CreateDefaultResult() => ConfigurationFactory.Invoke();

        internal override string DefaultConfigurationData => DefaultConfigurations.Invoke().Value;

        internal override bool IsUserSpecific => ConstantTable.GetInt32(64852) != 0;

        public PlacementMode PlacementMode { get; set; }
        public double Spacing { get; set; }
        public double FromEnd { get; set; }
        public double FromUnion { get; set; }
        public double MaxVerticalSeparation { get; set; }
        public double MaxHorizontalSeparation { get; set; }
        public string FamilySymbolId { get; set; }

        internal static IEnumerable<FamilySymbol> GetDuctBankFamilySymbols(Document document)
        {
            // Cast runs lazily, so an element that is not a FamilySymbol throws
            // InvalidCastException only when the sequence is enumerated.
            IEnumerable<FamilySymbol> symbols = ((IEnumerable)ElementCollectors.Apply(
                ElementFilters.Apply(
                    CategoryFilters.Invoke(DocumentCollectors.Invoke(document), CategoryLookups.Invoke(ApplicationContext.Current())),
                    (BuiltInCategory)ConstantTable.GetInt32(64856))))
                .Cast<FamilySymbol>();

            // Keeps symbols whose string type parameter equals a table string, then passes that
            // sequence and a name selector to ErrorTextJoiner.Apply, whose result is returned
            // unchanged.
            return ErrorTextJoiner.Apply(
                symbols.Where(symbol => NumberFormatter.GetElementTypeParameterValue<string>(symbol, StringTable.GetString(19721), null, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt32(116880)) == StringTable.GetString(283190)),
                symbol => SymbolNameReader.Apply(symbol));
        }

        internal static string DefaultDuctBankFamilyFile => Path.Combine(CultureInfoProvider.DefaultFamilyFileLocation, StringTable.GetString(281638), StringTable.GetString(281705));

        internal static bool LoadDuctBankFamily(Document document)
        {
            bool exists = ConstantTable.GetInt32(64860) != 0;
            // The lambda captures the local, so exists keeps its table default unless
            // EnsureParameterExists invokes the callback, which replaces it with the validator's
            // result.
            NumberFormatter.EnsureParameterExists(document, StringTable.GetString(281768), () => exists = ElementValidator.Apply(document, ValidationDefaults.Invoke()));
            return exists;
        }

        public double HorizontalEndPadding { get; set; }

        public double VerticalTopPadding { get; set; }

        public double VerticalBottomPadding { get; set; }

        /// <summary>
        /// Stored as given, with no range or zero check in this class.
        /// </summary>
        public double HeightRounding { get; set; }

        public double WidthRounding { get; set; }
    }
}

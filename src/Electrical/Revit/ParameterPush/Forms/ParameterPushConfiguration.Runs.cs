/*
 * Two nested helpers of the parameter push form: one fills a store row with values read from a
 * run, the other carries the state of an import. WriteParameterValues finds each target column by
 * looking up a resource string name in the column map, then stores one value per column in the
 * given row. Some values pass through ConnectorFilters.CompareSizeValue along with the held
 * document, an instance and a flag, while the rest are written as read from the run.
 */
using System;
using System.Collections.Generic;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// Form that executes parameter push routines
    /// </summary>
    internal sealed partial class ParameterPushConfiguration : alleBex.Core.Revit.ValidatableForm, GenericSourceType<ParameterPushData>, IDialogSettings
    {
        internal sealed partial class DocumentHolder
        {
            /// <summary>
            /// Revit document handed to every CompareSizeValue call in WriteParameterValues.
            /// </summary>
            public Autodesk.Revit.DB.Document document;

            /// <summary>
            /// Writes the values of a run into the row of the given store
            /// </summary>
            internal void WriteParameterValues(OpaqueFieldType store, Dictionary<string, int> columns, int rowIndex, ParameterPushRunData run)
            {
                // Resolves a resource string id to a column name, maps that name to a column
                // through the columns map, and sets the value at rowIndex; every field below is
                // written through this one path.
                void write(int nameId, object value) =>
                    store.SetValue(rowIndex, SingletonHolder0547.Get(columns, ResourceStrings.GetString(nameId)), value);

                // Turns a state constant into a switch, where any non-zero value gives true and
                // zero gives false.
                bool enabled(int constantId) => StateCodes.GetConstant(constantId) != 0;

                write(115108, ParameterValueProvider.Get(run));
                write(287306, SingletonHolder0789.Get(run));
                write(48165, SingletonHolder10314.Get(run));
                write(287293, StaticHolder945.Get(run));
                write(413586, SlotHolder363.Get(run));
                // Each size value goes through CompareSizeValue with the document, an instance and
                // its own switch constant, so each one can be toggled separately.
                write(413619, ConnectorFilters.CompareSizeValue(InstanceHolder0562.Get(run), document, StateHolder79.GetInstance(), enabled(132760)));
                write(287328, DualHolder120.Get(run));
                write(413644, OasisHolder2.Get(run));
                write(289795, StaticHolder01111.Get(run));
                write(413665, ConstantHolder021.Get(run));
                write(413686, HolderAlpha2.Get(run));
                write(413701, ConnectorFilters.CompareSizeValue(SharedBadge.Get(run), document, InstanceHolder050.GetInstance(), enabled(132764)));
                write(413718, RunValueReader.Get(run));
                write(413749, SingletonHolder93.Get(run));
                // These five calls share the same SingletonHolder0973 instance but each reads a
                // different switch constant.
                write(287337, ConnectorFilters.CompareSizeValue(DualHolder032.Get(run), document, SingletonHolder0973.GetInstance(), enabled(132768)));
                write(287368, ConnectorFilters.CompareSizeValue(SingletonHolder1029.Get(run), document, SingletonHolder0973.GetInstance(), enabled(132772)));
                write(287395, ConnectorFilters.CompareSizeValue(InstanceHolder78.Get(run), document, SingletonHolder0973.GetInstance(), enabled(132776)));
                write(413772, ConnectorFilters.CompareSizeValue(RunSizeReader.Get(run), document, SingletonHolder0973.GetInstance(), enabled(132780)));
                write(413797, ConnectorFilters.CompareSizeValue(Tag87.Get(run), document, SingletonHolder0973.GetInstance(), enabled(132784)));
                write(6946, StaticHolder1037.Get(run));
                write(287446, QuillHolder2.Get(run));
                write(287426, Sentinel076.Get(run));
            }
        }

        internal sealed partial class ImportContext
        {
            /// <summary>
            /// The fields have no initializers, so each reference field stays null until it is
            /// assigned.
            /// </summary>
            public List<ParameterPushRunData> unmatchedRuns;
            public string importOption;
            public string[] lockedStatusNames;
            public Autodesk.Revit.DB.Document document;
            public string[] materialNames;
            public string[] insulationNames;
            public ParameterPushConfiguration Owner;
            public HashSet<string> systemsInImport;
            public Func<OpaqueSettingsType, bool> RunFilter;
        }
    }
}

/*
 * Provides the toolbar metadata of a command, plus static checks that other code uses for
 * system-based colouring. IsColoredBySystem reads a string parameter and compares it with a
 * resource value through StaticHolder0663. IsSupportedElement passes an element to that check only
 * when its category is in a small array and the SingletonHolder0615 filter does not match it.
 * Every other element gets a constant result. GetSystemName reads another string parameter from
 * the element.
 */
using System;

using static Talnelia.Autodesk.Revit.PublicDefinitions;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

namespace alleBex
{
    #region Parameter Commands

    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    sealed class SystemColorCommand : CommandBase2
    {
        protected override String ButtonText { get { return SystemColorCaption.Invoke(); } }

        /// <summary>
        /// The same product folder path fills three placeholders of the class-name template.
        /// </summary>
        public override String ClassName { get { return ReportBuilder2.Invoke(SlotHolder48.Invoke(), ActiveDocumentContext.ProductFolderPath, ActiveDocumentContext.ProductFolderPath, ActiveDocumentContext.ProductFolderPath); } }

        public override String LongName { get { return ResourceStrings.Get(286546); } }

        public override System.IO.Stream IconResource { get { return ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.Get(286659)); } }

        internal static Boolean IsColoredBySystem(Element element)
        {
            return StaticHolder0663.Invoke(ConnectorFilters.GetParameterValue<String>(element, ResourceStrings.Get(57258), null, (ParameterScope)StateCodes.GetConstant(66800)), ResourceStrings.Get(286708));
        }

        internal static Boolean IsSupportedElement(Element element)
        {
            BuiltInCategory category = ConnectorFilters.GetBuiltInCategory(element);
            // The array is rebuilt on each call, and both its size and the two entries that are
            // set come from StateCodes.
            BuiltInCategory[] categories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(132528));
            categories[StateCodes.GetConstant(132532)] = (BuiltInCategory)StateCodes.GetConstant(132536);
            categories[StateCodes.GetConstant(132540)] = (BuiltInCategory)StateCodes.GetConstant(132544);

            if (Sequences.IsAnyOf(category, categories))
            {
                // Elements that the filter matches skip the parameter check and fall through to
                // the default result.
                if (!SingletonHolder0615.Invoke().Matches(element))
                    return IsColoredBySystem(element);
            }

            // Every element outside the listed categories, or matched by the filter, gets this
            // constant answer.
            return StateCodes.GetConstant(132548) != 0;
        }

        internal static String GetSystemName(Element element)
        {
            return ConnectorFilters.GetParameterValue<String>(element, ResourceStrings.Get(271402), null, (ParameterScope)StateCodes.GetConstant(132552));
        }
    }

    #endregion
}

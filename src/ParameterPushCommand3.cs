/*
 * Colours red the elements in the active view that pass a category filter and two combined
 * parameter filters, and records their ids on the view. Execute stores its working state in a
 * PushContext: the view, its document, the deserialized push data, the resolved parameter id and
 * the matching ids. It stops early when the push-data check fails or nothing matches. Otherwise it
 * runs ApplyColors inside a named transaction. ApplyColors fills the view with solid-fill
 * overrides and passes ColorElement as the per-element callback, which feeds ElementsToColor. It
 * then saves that list through SetColoredElements, which clears overrides left over from earlier
 * runs.
 */
using System;
using System.Collections.Generic;

using alleBex.Electrical.Revit.ParameterPush;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    #region Parameter Commands

    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    sealed partial class ParameterPushCommand3 : ColoredElementsCommandBase
    {
        protected override String ButtonText { get { return Tag82.Invoke(); } }

        public override String ClassName { get { return Holder0332.Invoke(VioletHolder.Invoke(), ResourceStrings.Get(274669)); } }

        public override String LongName { get { return ResourceStrings.Get(286865); } }

        public override System.IO.Stream IconResource { get { return ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.Get(287019)); } }

        protected override Result Execute(ExternalCommandData commandData, ref String message, ElementSet elements)
        {
            PushContext context = new PushContext();
            // The nested context needs the command instance to reach the protected
            // SetColoredElements inherited from ColoredElementsCommandBase.
            context.Owner = this;
            context.View = InstanceHolder0027.Apply(commandData);
            context.Document = SelfHolder0342.Apply(context.View);
            // The push data is read from the document itself, so each project carries its own
            // settings.
            context.PushData = JsonDeserializer.Load<ParameterPushData>(context.Document);

            // When the check on the loaded data fails, the message names this command and
            // ParameterPushCommand4, and no transaction is started.
            if (!SingletonHolder06310.Apply(context.PushData))
            {
                MessageDialog.Show(MessageFormatter2.Invoke(SlotHolder472.Invoke(), DisplayName, new ParameterPushCommand4().DisplayName), MessageIcons.Value);
                return (Result)StateCodes.GetConstant(66812);
            }

            // The parameter is looked up by name in this document, so its id can differ between
            // projects.
            context.ParameterId = ConstantHolder632.Apply(ConnectorFilters.FindParameter(context.Document, ResourceStrings.Get(274669)));

            ElementParameterFilter valueFilter = ParameterFilterFactory.Invoke(ConnectorFilters.CreateFilterRule(context.ParameterId, (ConnectorFilters.ElementOption)StateCodes.GetConstant(66816), ""));
            // Both parameter filters must pass: the rule built from the parameter id, and the
            // value rule that compares against an empty string.
            LogicalAndFilter componentsFilter = SentinelType77.Invoke(ParameterFilterFactory.Invoke(ParameterRuleFactory.Invoke(context.ParameterId)), valueFilter);

            // The collector is limited to the active view's id, then narrowed first by category
            // and then by the combined parameter filter.
            context.ElementIds = InstanceHolder0942.Apply(Holder20.Apply(Holder20.Apply(SelfHolder1054.Invoke(Holder0623.Invoke(context.Document, ConstantHolder632.Apply(context.View))), ConnectorFilters.CreateCategoryFilter(StaticHolder207.Invoke())), componentsFilter));

            // Returning here leaves the view's stored list untouched, so elements coloured earlier
            // keep their overrides.
            if (Sequences.None(context.ElementIds))
                return (Result)StateCodes.GetConstant(66820);

            // The list starts out fresh on each run and is filled only through the ColorElement
            // callback during ApplyColors.
            context.ElementsToColor = TypeHolder124.Invoke();

            // The transaction name is built from the command's display name and a value taken from
            // the view.
            ConnectorFilters.RunTransaction(context.Document, MessageFormatter2.Invoke(ResourceStrings.Get(287056), DisplayName, SingletonHolder01612.Apply(context.View)), new Action(context.ApplyColors));

            return (Result)StateCodes.GetConstant(66824);
        }

        private sealed partial class PushContext
        {
            public ParameterPushData PushData;
            public Document Document;
            public ICollection<ElementId> ElementIds;
            public ElementId ParameterId;
            public View View;
            public List<ElementId> ElementsToColor;
            public ParameterPushCommand3 Owner;
            public Action<Element> ColorAction;

            internal void ColorElement(Element element)
            {
                InstanceHolder07611.Apply(ElementsToColor, ConstantHolder632.Apply(element));
            }

            /// <summary>
            /// Colours the found elements in the view and stores their ids on it, so that the
            /// reset command can clear them.
            /// </summary>
            internal void ApplyColors()
            {
                // Colouring must run first so that ElementsToColor is filled before it is stored.
                // If ids {A,B} were stored before and this run colours {B,C}, saving clears A's
                // overrides and leaves {B,C} on the view.
                ConnectorFilters.ApplySolidFillOverrides(View, ConnectorFilters.GetElements(ElementIds, Document), System.Drawing.Color.Red, ColorElement);
                Owner.SetColoredElements(View, ElementsToColor);
            }
        }
    }

    #endregion
}

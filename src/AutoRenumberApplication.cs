/*
 * Collects the IDs of elements reported by a Revit dynamic updater and later renumbers them in one
 * batch. TryStart registers the updater trigger, subscribes OnUpdaterTriggered to the
 * UpdaterTriggered event and registers a provider that reads selection filter rules from the
 * document's stored renumber configuration. Each trigger whose changes match a rule appends the
 * updated element IDs to a set read through SingletonHolder1156. The session property's factory
 * registers ProcessIdleRequest as an idle handler. That handler renumbers the collected elements
 * inside a transaction group and then clears the stored set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal sealed partial class AutoRenumberApplication : IAddinLifecycle
    {
        private static ParameterPushUpdater autoRenumberUpdater;

        /// <summary>
        /// Building this per-session set runs CachedCallbacks.CreateSessionElementIds, so creating
        /// the set also registers the idle handler that consumes it.
        /// </summary>
        private static readonly SessionProperty<System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>> sessionAddedElementIds = new SessionProperty<System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>>(ResourceStrings.GetString(82892), StateCodes.GetConstant(15332) != 0, StateCodes.GetConstant(15336) != 0, null, new System.Func<System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>>(AutoRenumberApplication.CachedCallbacks.Instance.CreateSessionElementIds));

        internal static ParameterPushUpdater AutoRenumberUpdater
        {
            get
            {
                return autoRenumberUpdater;
            }

            set
            {
                autoRenumberUpdater = value;
            }
        }

        /// <summary>
        /// The updater ID combines a value from SentinelHolder027 with
        /// RenumberUpdaterId.Identifier. The result reported to the host is a StateCodes constant,
        /// not a computed success flag.
        /// </summary>
        public bool TryStart(Autodesk.Revit.UI.UIControlledApplication application)
        {
            Spool.Invoke(new UpdaterTriggerBuilder().WithUpdaterId(Holder0332.Invoke(SentinelHolder027.Invoke(), new RenumberUpdaterId().Identifier)).WithName(ResourceStrings.GetString(82819)).WithPriority((Autodesk.Revit.DB.ChangePriority)StateCodes.GetConstant(15288)).WithTrigger(StateCodes.GetConstant(15292) != 0, new RenumberUpdaterId().Identifier).Build());

            // ??= stores the handler in UpdaterHandlers.DocumentChanged on first use, so later
            // subscriptions reuse that one delegate instance.
            SingletonHolder1092.Invoke().UpdaterTriggered += UpdaterHandlers.DocumentChanged ??= OnUpdaterTriggered;

            // The provider deserializes the document's configuration on every call, so
            // configuration edits apply to later triggers.
            SelectionFilterUpdaterHelper.RegisterRuleProvider(SingletonHolder1092.Invoke(), CachedCallbacks.RuleProvider ??= CachedCallbacks.Instance.GetSelectionFilterRules);
            return StateCodes.GetConstant(15296) != 0;
        }

        public void Stop(Autodesk.Revit.UI.UIControlledApplication application)
        {
        }

        internal static SessionProperty<System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>> SessionAddedElementIds
        {
            get
            {
                return sessionAddedElementIds;
            }
        }

        private static void OnUpdaterTriggered(object sender, Autodesk.Revit.DB.UpdaterData data)
        {
            // IDs are recorded only when at least one RenumberConfigurationRulesData rule matches
            // the sender's changes, and only those reported for update are recorded.
            if (SelectionFilterUpdaterHelper.GetMatchingRules<alleBex.Core.Revit.Renumber.RenumberConfigurationRulesData>(ExplicitCastHelper.CastToTargetType(sender), data, StateCodes.GetConstant(15300) != 0, out System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> updateElements, out System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> deleteElements).Any())
            {
                Sequences.AddRange<Autodesk.Revit.DB.ElementId>(SingletonHolder1156.Invoke().Value, updateElements);
            }
        }

        private static void RenumberSessionElements()
        {
            // An empty set means nothing was recorded, so no document, view or transaction is
            // touched.
            if (Sequences.None<Autodesk.Revit.DB.ElementId>(SingletonHolder1156.Invoke().Value))
            {
                return;
            }

            Autodesk.Revit.DB.Document doc = ActiveDocumentContext.ActiveDocument;
            Autodesk.Revit.DB.View view = InstanceHolder11212.Run(doc);
            RenumberUpdaterId renumberSettings = new RenumberUpdaterId();

            // When CanRenumber rejects the active document and view, nothing changes, but
            // ProcessIdleRequest still clears the set afterwards.
            if (renumberSettings.CanRenumber(doc, view, StateCodes.GetConstant(15304) != 0))
            {
                // The resulting array can be empty if every recorded element has become invalid.
                Autodesk.Revit.DB.Element[] elements = ConnectorFilters.GetElements(SingletonHolder1156.Invoke().Value, doc).Where(AutoRenumberApplication.CachedCallbacks.ElementFilter ??= AutoRenumberApplication.CachedCallbacks.Instance.IsSupportedElement).ToArray();
                // The group is named from the updater identifier and is disposed in the finally
                // block even when Renumber throws.
                Autodesk.Revit.DB.TransactionGroup group = TransactionGroupFactory.Invoke(doc, new RenumberUpdaterId().Identifier);
                try
                {
                    Autodesk.Revit.DB.TransactionStatus unused = Holder0764.Run(group);

                    // The array size and the slot that receives the elements are StateCodes
                    // constants, and only that one slot is assigned here.
                    Autodesk.Revit.DB.Element[][] elementGroups = ElementJaggedArrayFactory.NewElementJaggedArray(StateCodes.GetConstant(15308));
                    elementGroups[StateCodes.GetConstant(15312)] = elements;
                    // Every renumber option passed here is a fixed StateCodes constant, so this
                    // path always uses the same settings.
                    renumberSettings.Renumber(doc, view, elementGroups, (Mode3)StateCodes.GetConstant(15316), StateCodes.GetConstant(15320) != 0, (alleBex.Core.Revit.Renumber.RenumberCollectionMode)StateCodes.GetConstant(15324), StateCodes.GetConstant(15328) != 0);

                    Autodesk.Revit.DB.TransactionStatus _ = StaticHolder1213.Run(group);
                }
                finally
                {
                    if (group != null)
                    {
                        DisposeHelper.DisposeObject(group);
                    }
                }
            }
        }

        [System.Serializable]
        internal sealed partial class CachedCallbacks
        {
            public static System.Func<Autodesk.Revit.DB.Document, System.Collections.Generic.IEnumerable<alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule>> RuleProvider;

            public static System.Func<Autodesk.Revit.DB.Element, bool> ElementFilter;

            public static System.Action idleHandler;

            public static readonly AutoRenumberApplication.CachedCallbacks Instance = StaticHolder0314.Invoke();

            internal System.Collections.Generic.IEnumerable<alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule> GetSelectionFilterRules(Autodesk.Revit.DB.Document document)
            {
                return SharedHolder030.Run(JsonDeserializer.Deserialize<alleBex.Core.Revit.Renumber.RenumberConfigurationData>(document));
            }

            internal System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> CreateSessionElementIds()
            {
                // Each time a set is created, ProcessIdleRequest is registered under a
                // resource-string key before the new set from ConstantHolder613 is returned.
                SingletonHolder1312.Invoke().Add(

                    ResourceStrings.GetString(407797), idleHandler ??= Instance.ProcessIdleRequest

                    );

                return ConstantHolder613.Invoke();
            }

            internal bool IsSupportedElement(Autodesk.Revit.DB.Element element)
            {
                // Elements deleted since they were recorded are skipped.
                return element.IsValidObject;
            }

            internal void ProcessIdleRequest()
            {
                // RenumberSessionElements is retried with no error or final callback, and both
                // numeric retry arguments come from StateCodes.
                RetryHelper.TryWithRetry(
                    new System.Action(AutoRenumberApplication.RenumberSessionElements), (System.Action<System.Exception>)null, (System.Action)null, StateCodes.GetConstant(121672), StateCodes.GetConstant(121676));

                // Clearing the value once the retry call returns keeps the same IDs from being
                // renumbered on a later idle pass.
                SingletonHolder1156.Invoke().Value = null;
            }
        }

        private static class UpdaterHandlers
        {
            public static System.EventHandler<Autodesk.Revit.DB.UpdaterData> DocumentChanged;
        }
    }
}

/*
 * Lets the user repeatedly pick elements in the command's Revit document, choose a run in a form,
 * and push that run's data onto the picks inside transactions. Picking goes through a selection
 * filter built from an OR'd category filter, a set of excluded type names and a caller predicate.
 * Execute loops until the selection or a form is cancelled. Each pass may confirm and write
 * through ElementWriter, may handle elements that already carry a value through an overwrite form,
 * and then opens its own transaction for ApplyRunParameters. Small nested classes carry per-run
 * and per-pass state into the delegates handed to transactions, and Cache holds static delegates
 * that are created lazily and shared across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.XtraEditors;
using alleBex.Electrical.Revit.ParameterPush;
using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class ParameterPushCommand2 : CommandBase2
    {
        /// <summary>
        /// These properties are expression-bodied, so every access repeats the resource lookup
        /// instead of reading a stored value.
        /// </summary>
        protected override string ButtonText => StaticHolder863.Get();

        protected override string LongDescription => MessageFormatter2.Get(InstanceHolder354.Get(), ResourceStrings.GetString(271402), ResourceStrings.GetString(276712));

        public override string ToolTip => ResourceStrings.GetString(277917);

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(278059));

        /// <summary>
        /// Wraps the predicate from BuildElementPredicate in a PredicateHolder and places its
        /// Matches method into one slot of a predicate array, which ElementFilter2 then receives. A
        /// null argument falls through to the default predicate inside BuildElementPredicate.
        /// </summary>
        public static ISelectionFilter CreateSelectionFilter(Func<Element, bool> predicate = null)
        {
            var holder = new PredicateHolder();
            holder.Predicate = BuildElementPredicate(predicate);
            // The array size and the slot index both come from StateCodes, so the index must stay
            // below the size or the assignment throws IndexOutOfRangeException. Other slots keep
            // whatever the factory put there.
            Predicate<Element>[] predicates = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(65100));
            predicates[StateCodes.GetConstant(65104)] = new Predicate<Element>(holder.Matches);
            return new ElementFilter2(predicates);
        }

        /// <summary>
        /// The returned delegate accepts an element only when three things hold: the element passes
        /// the OR category filter, its type name is not in ExcludedNames, and the predicate accepts
        /// it. All three are fixed when this method runs, so later document changes are not seen by
        /// an existing filter.
        /// </summary>
        public static Func<Element, bool> BuildElementPredicate(Func<Element, bool> predicate = null)
        {
            var context = new FilterContext();
            context.Predicate = predicate;
            if (context.Predicate == null)
            {
                // The default delegate is created on the first call that passes null and reused by
                // every later such call.
                context.Predicate = Cache.DefaultElementPredicate ?? (Cache.DefaultElementPredicate = new Func<Element, bool>(Cache.Instance.IsSelectable));
            }
            context.ExcludedNames = SingletonHolder0615.Get().CreateNameSet();
            List<ElementFilter> filters = SingletonHolder0319.Get();
            // This first filter entry is added unconditionally. The two entries below depend on a
            // parameter element being found.
            SelfInstanceHolder041.Invoke(filters, SentinelType77.Get(InstanceHolder03511.Get(AssemblyLookup.Get(MepCurveHandle.GetTypeHandle())), FilterRuleWrapper.Get(ObjectReferenceMap.Get(ResourceStrings.GetString(271402)))));

            // If the named parameter is missing, CachedElementId is used in its place, and the
            // rule is added only when the chosen id is not null.
            ParameterElement firstParameter = ConnectorFilters.FindParameterElement(ActiveDocumentContext.ActiveDocument, ResourceStrings.GetString(57258));
            ElementId firstId;
            if (firstParameter == null)
            {
                firstId = ElementIdHolder.CachedElementId;
            }
            else
            {
                firstId = ConstantHolder632.Get(firstParameter);
            }
            if (firstId != null)
            {
                SelfInstanceHolder041.Invoke(filters, SentinelType77.Get(InstanceHolder03511.Get(AssemblyLookup.Get(FamilyInstanceTypeCache.GetTypeHandle())), FilterRuleWrapper.Get(ConnectorFilters.CreateFilterRule(firstId, (ConnectorFilters.ElementOption)StateCodes.GetConstant(65108), ResourceStrings.GetString(258736)))));
            }

            // Same pattern for a second parameter, but this entry is keyed on a built-in category
            // rather than a type handle.
            ParameterElement secondParameter = ConnectorFilters.FindParameterElement(ActiveDocumentContext.ActiveDocument, ResourceStrings.GetString(20220));
            ElementId secondId;
            if (secondParameter == null)
            {
                secondId = ElementIdHolder.CachedElementId;
            }
            else
            {
                secondId = ConstantHolder632.Get(secondParameter);
            }
            if (secondId != null)
            {
                SelfInstanceHolder041.Invoke(filters, SentinelType77.Get(Tokenizer.Get((BuiltInCategory)StateCodes.GetConstant(65112)), FilterRuleWrapper.Get(ConnectorFilters.CreateFilterRule(secondId, (ConnectorFilters.ElementOption)StateCodes.GetConstant(65116), ResourceStrings.GetString(278124)))));
            }
            // LogicalOrFilter passes an element that matches any one entry, so each added rule
            // widens what can be picked.
            context.CategoryFilter = SelfInstanceHolder1044.Get(filters);
            return new Func<Element, bool>(context.Matches);
        }

        /// <summary>
        /// Runs one selection/assignment pass per loop iteration and returns the result stored on
        /// the shared RunContext.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var run = new RunContext();
            run.UiDocument = SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData));
            run.Document = SelfHolder063.Invoke(run.UiDocument);
            // The modifier state is read once, so pressing or releasing it later does not change
            // the selection mode for the rest of the command.
            bool multiSelect = ControlBindings.IsMultiSelectModifierDown(run.UiDocument);
            ParameterElement runParameter = ConnectorFilters.FindParameterElement(run.Document, ResourceStrings.GetString(272916));
            ElementId parameterId;
            if (runParameter == null)
            {
                parameterId = ElementIdHolder.CachedElementId;
            }
            else
            {
                parameterId = ConstantHolder632.Get(runParameter);
            }
            // When the id check against CachedElementId succeeds, the command shows a message
            // naming the parameter and returns early, before any form or transaction.
            if (InstanceHolder1039.Get(parameterId, ElementIdHolder.CachedElementId))
            {
                MessageDialog.Show(Holder0332.Get(SingletonHolder833.Get(), ResourceStrings.GetString(272916)), MessageIcons.Value);
                return (Result)StateCodes.GetConstant(65120);
            }
            // This initial result is what is returned if no pass reaches Finish, for example when
            // the first selection is cancelled.
            run.Result = (Result)StateCodes.GetConstant(65124);
            // The push data, color data and id map are read from the document once and shared by
            // every pass.
            ParameterPushData pushData = JsonDeserializer.Deserialize<ParameterPushData>(run.Document);
            run.ColorData = WorksetNameStore.Invoke(pushData);
            run.ElementIdMap = ConnectorFilters.GetElementIdMap(run.Document);
            // The selection filter and RunOptions are built once with the same ElementFilterCache
            // filter, so picking and later lookups agree on which elements count.
            ISelectionFilter selectionFilter = CreateSelectionFilter(ElementFilterCache.ElementFilter);
            run.RunOptions = new ParameterOptions(run.Document, StateCodes.GetConstant(65128) != 0, ElementFilterCache.ElementFilter);
            // Leaves only through break, when selection fails or the run form returns a different
            // result code. Each continue skips the final transaction for that pass.
            while (true)
            {
                // A new batch is created per pass, so the delegates handed to transactions capture
                // this pass's elements and run data rather than a later pass's.
                var batch = new ElementBatch();
                batch.Context = run;
                // A false return ends the command. On success the out argument fills
                // batch.Elements.
                if (!SelectionHelper.TrySelect(selectionFilter, batch.Context.UiDocument, (multiSelect ? 1 : 0) == StateCodes.GetConstant(65132), SingletonHolder0546.Get(), out batch.Elements, null, StateCodes.GetConstant(65136) != 0, StateCodes.GetConstant(65140) != 0))
                {
                    break;
                }
                StaticHolder882.Invoke(Holder0284.Invoke(batch.Context.UiDocument), ConnectorFilters.GetIds(batch.Elements).ToList());
                // batch.Elements is never reassigned, so the final apply step always receives the
                // whole pick, whatever subset the overwrite branch touched.
                IEnumerable<Element> selectedElements = batch.Elements;
                bool overwrite = StateCodes.GetConstant(65144) != 0;
                SelectRun selectForm = StaticHolder1111.Get();
                // The finally block disposes the form even when break leaves the loop from inside
                // the try.
                try
                {
                    ControlBindings.ShowForm((XtraForm)selectForm, (CommandBase2)this, StateCodes.GetConstant(65148) != 0);
                    if ((int)InstanceHolder03110.Invoke(selectForm, ActiveDocumentContext.MainWindowHandle) != StateCodes.GetConstant(65152))
                    {
                        break;
                    }
                    batch.RunData = selectForm.SelectedRun;
                    overwrite = selectForm.IsOverwriteMode(batch.RunData);
                }
                finally
                {
                    if (selectForm != null)
                    {
                        DisposeHelper.DisposeObject(selectForm);
                    }
                }
                // Outside overwrite mode, run data whose SlotHolder363 value matches this code
                // needs confirmation. Declining continues to the next pass, so nothing is written
                // and the result is left untouched.
                if (!overwrite && SlotHolder363.Invoke(batch.RunData) == StateCodes.GetConstant(65156))
                {
                    var writer = new ElementWriter();
                    writer.Batch = batch;
                    if (!MessageDialog.Confirm(MessageFormatter2.Get(PromptTemplate.Get(), ParameterValueProvider.Invoke(writer.Batch.RunData), new ParameterPushCommand5().Title), Holder0332.Get(InstanceHolder019.Get(), Title)))
                    {
                        continue;
                    }
                    // Reuses the value stored on the first element found for this run's value. If
                    // no element is found, or it holds no value, GetRunName supplies the fallback.
                    Element firstElement = ParameterPushExtensions.FindElementsByParameter(writer.Batch.Context.Document, ParameterValueProvider.Invoke(writer.Batch.RunData), writer.Batch.Context.RunOptions, null, StateCodes.GetConstant(65160) != 0).FirstOrDefault();
                    string parameterValue;
                    if (firstElement == null)
                    {
                        parameterValue = null;
                    }
                    else
                    {
                        parameterValue = ConnectorFilters.GetParameterValue<string>(firstElement, ResourceStrings.GetString(272916), (string)null, (ParameterScope)(byte)StateCodes.GetConstant(65164));
                    }
                    if (parameterValue == null)
                    {
                        parameterValue = GetRunName(writer.Batch.RunData);
                    }
                    writer.ParameterValue = parameterValue;
                    // After this transaction the pass still falls through to the final transaction
                    // below, because overwrite is false.
                    ConnectorFilters.RunTransaction(writer.Batch.Context.Document, Title, new Action(writer.WriteParameters));
                }
                if (overwrite)
                {
                    // The overwrite form is shown only when at least one picked element passes
                    // HasTargetParameterValue. Otherwise the pass goes straight to the final
                    // transaction.
                    if (batch.Elements.Any(Cache.HasTargetParameter ?? (Cache.HasTargetParameter = new Func<Element, bool>(Cache.Instance.HasTargetParameterValue))))
                    {
                        var release = new ReleaseContext();
                        release.Batch = batch;
                        OverwriteRun overwriteForm = SingletonHolder064.Get();
                        ToggleState4 option;
                        try
                        {
                            Tag16.Invoke(overwriteForm, Holder0332.Get(InstanceHolder0239.Get(), Title));
                            ControlBindings.ShowForm((XtraForm)overwriteForm, (CommandBase2)this, StateCodes.GetConstant(65168) != 0);
                            if ((int)InstanceHolder03110.Invoke(overwriteForm, ActiveDocumentContext.MainWindowHandle) != StateCodes.GetConstant(65172))
                            {
                                // Cancelling the overwrite form skips this pass's final
                                // transaction, but continue still runs the finally block that
                                // disposes the form.
                                continue;
                            }
                            option = overwriteForm.OverwriteOption;
                        }
                        finally
                        {
                            if (overwriteForm != null)
                            {
                                DisposeHelper.DisposeObject(overwriteForm);
                            }
                        }
                        // Starts empty, so any option other than the two handled below releases
                        // nothing in the transaction at the end of this block.
                        release.Elements = Array.Empty<Element>();
                        var applyContext = new ValueApplyContext();
                        applyContext.Context = release;
                        if ((int)option == 0)
                        {
                            // Option 0 releases only the picked elements for which
                            // HasNoTargetParameterValue returns true.
                            applyContext.Context.Elements = applyContext.Context.Batch.Elements.Where(Cache.HasNoTargetParameter ?? (Cache.HasNoTargetParameter = new Func<Element, bool>(Cache.Instance.HasNoTargetParameterValue))).ToArray();
                        }
                        else if ((int)option == StateCodes.GetConstant(65176))
                        {
                            RunContext context = applyContext.Context.Batch.Context;
                            // The Select/Distinct/Where chain is deferred, so nothing is evaluated
                            // until DistinctBy or ApplyRuns enumerates it. Keys with a null first
                            // item are dropped.
                            IEnumerable<(string, string)> keyValues = applyContext.Context.Batch.Elements
                                .Select(context.ValueSelector ?? (context.ValueSelector = new Func<Element, RunKey>(context.CreateKey)))
                                .Distinct()
                                .Select(Cache.ToKeyValue ?? (Cache.ToKeyValue = new Func<RunKey, (string, string)>(Cache.Instance.ToKeyValuePair)))
                                .Where(Cache.HasKey ?? (Cache.HasKey = new Func<(string, string), bool>(Cache.Instance.HasKeyValue)));
                            // Leaves one pair per distinct second item. For example, (A,x), (B,x)
                            // and (C,z) reduce to two pairs.
                            applyContext.ValueKeys = SequenceHelpers.DistinctBy<(string, string), string>(keyValues, Cache.GetValue ?? (Cache.GetValue = new Func<(string, string), string>(Cache.Instance.GetKeyValue)));
                            // This option ends the pass after ApplyRuns, which calls Finish
                            // itself, so the final ApplyRunParameters transaction is not run.
                            ConnectorFilters.RunTransaction(context.Document, Title, new Action(applyContext.ApplyRuns));
                            continue;
                        }
                        ConnectorFilters.RunTransaction(release.Batch.Context.Document, Title, new Action(release.ReleaseElements));
                    }
                }
                // The transaction name combines Title with the run's value. The transaction is
                // disposed in finally on every path.
                Transaction transaction = Zephyrus.Get(batch.Context.Document, MessageFormatter2.Get(Grove.Get(), Title, ParameterValueProvider.Invoke(batch.RunData)));
                try
                {
                    Chunk.Invoke(transaction);
                    ApplyRunParameters(batch.Context.Document, pushData, batch.Context.ElementIdMap, parameterId, batch.Context.RunOptions, selectedElements, batch.RunData);
                    // The call after Finish is reached only when the apply step and Finish both
                    // complete without throwing. Finish also clears the selection before the next
                    // pick.
                    batch.Context.Finish();
                    SingletonHolder0707.Invoke(transaction);
                }
                finally
                {
                    if (transaction != null)
                    {
                        DisposeHelper.DisposeObject(transaction);
                    }
                }
            }
            return run.Result;
        }

        /// <summary>
        /// Passes the run's value and a resource fallback to DefaultInstanceHolder105. GetRunLabel
        /// performs the same computation.
        /// </summary>
        internal static string GetRunName(ParameterPushRunData runData)
        {
            return DefaultInstanceHolder105.Get(ParameterValueProvider.Invoke(runData), ResourceStrings.GetString(278150));
        }

        internal static string GetRunLabel(ParameterPushRunData runData)
        {
            return DefaultInstanceHolder105.Get(ParameterValueProvider.Invoke(runData), ResourceStrings.GetString(278150));
        }

        /// <summary>
        /// Each static delegate field is filled with ?? or a null check the first time it is needed
        /// and then reused. Instance is the target object for all of them.
        /// </summary>
        [Serializable]
        internal sealed class Cache
        {
            public static Func<Element, bool> DefaultElementPredicate;
            public static Action<Element> ReleaseElementAction;
            public static Func<Element, bool> HasTargetParameter;
            public static Func<Element, bool> HasNoTargetParameter;
            public static Func<RunKey, (string, string)> ToKeyValue;
            public static Func<(string, string), bool> HasKey;
            public static Func<(string, string), string> GetValue;
            public static Action<Element> MarkElementAction;
            public static Func<Element[], double> ElementsLength;
            public static Func<RunStatus, string> StatusLabel;
            public static Func<RunStatus, string> StatusDescription;
            public static readonly Cache Instance = SingletonHolderThree3.Get();

            /// <summary>
            /// Ignores the element, so the result depends only on the constant.
            /// </summary>
            internal bool IsSelectable(Element element)
            {
                return StateCodes.GetConstant(132036) != 0;
            }

            internal void ReleaseElement(Element element)
            {
                ParameterPushExtensions.PushParameters(element);
            }

            /// <summary>
            /// Compares the blankness of the element's name against a constant. The sibling method
            /// uses a different constant, and each delegate's meaning depends on its own constant.
            /// </summary>
            internal bool HasTargetParameterValue(Element element)
            {
                return (TextUtilities.IsBlank(ParameterPushExtensions.GetElementName(element)) ? 1 : 0) == StateCodes.GetConstant(132040);
            }

            internal bool HasNoTargetParameterValue(Element element)
            {
                return (TextUtilities.IsBlank(ParameterPushExtensions.GetElementName(element)) ? 1 : 0) == StateCodes.GetConstant(132044);
            }

            /// <summary>
            /// Turns a run key into a name pair. A null first item marks the pair for removal by
            /// HasKeyValue.
            /// </summary>
            internal (string, string) ToKeyValuePair(RunKey key)
            {
                return ParameterPushExtensions.FindParameterNames(StateHolder932.Invoke(key));
            }

            internal bool HasKeyValue((string, string) keyValue)
            {
                return keyValue.Item1 != null;
            }

            internal string GetKeyValue((string, string) keyValue)
            {
                return keyValue.Item2;
            }

            internal void ReleaseElementOnly(Element element)
            {
                ParameterPushExtensions.PushParameters(element);
            }

            /// <summary>
            /// Reads a double parameter from one indexed element, falling back to a StateCodes
            /// default. An array with no entry at that index throws IndexOutOfRangeException.
            /// </summary>
            internal double ComputeLength(Element[] elements)
            {
                return ConnectorFilters.GetParameterValue<double>(elements[StateCodes.GetConstant(132048)], ResourceStrings.GetString(276296), StateCodes.GetDouble(132052), (ParameterScope)(byte)StateCodes.GetConstant(132060));
            }

            internal string GetStatusLabel(RunStatus status)
            {
                return StaticHolder1235.Invoke(status);
            }

            internal string GetStatusDescription(RunStatus status)
            {
                return StaticHolder1235.Invoke(status);
            }
        }

        /// <summary>
        /// One instance is shared by every pass of a single Execute call and holds the
        /// document-level data that each pass reads.
        /// </summary>
        private sealed class RunContext
        {
            public SystemColorData[] ColorData;
            public Dictionary<string, ElementId> ElementIdMap;
            public ParameterOptions RunOptions;
            public Document Document;
            public UIDocument UiDocument;
            public Result Result;
            /// <summary>
            /// ValueSelector is cached here rather than in Cache because CreateKey depends on this
            /// run's RunOptions.
            /// </summary>
            public Func<Element, RunKey> ValueSelector;

            internal RunKey CreateKey(Element element)
            {
                return RunOptions.GetKey(ConstantHolder632.Invoke(element));
            }

            /// <summary>
            /// Clears the UI selection and records the success result. Execute returns whatever the
            /// last call stored.
            /// </summary>
            internal void Finish()
            {
                ConnectorFilters.ClearSelection(Holder0284.Invoke(UiDocument));
                Result = (Result)StateCodes.GetConstant(132064);
            }
        }

        private sealed class ElementBatch
        {
            public IEnumerable<Element> Elements;
            public ParameterPushRunData RunData;
            public RunContext Context;
        }

        /// <summary>
        /// Carries a pass's elements and its chosen value into the transaction delegate created in
        /// Execute.
        /// </summary>
        private sealed class ElementWriter
        {
            public string ParameterValue;
            public ElementBatch Batch;

            /// <summary>
            /// For each picked element, the related elements are passed to PushParameters first,
            /// and only then is the run data applied to the element itself. Batch.Elements is
            /// enumerated here, inside the transaction.
            /// </summary>
            internal void WriteParameters()
            {
                IEnumerator<Element> enumerator = SelfHolder092.Invoke(Batch.Elements);
                try
                {
                    while (EnumeratorHelper.MoveNextObject(enumerator))
                    {
                        Element element = InstanceHolder0336.Invoke(enumerator);
                        Element[] related = RunKey.GetRelatedElements(element, ElementFilterCache.ElementFilter);
                        Action<Element> release = Cache.ReleaseElementAction;
                        if (release == null)
                        {
                            release = new Action<Element>(Cache.Instance.ReleaseElement);
                            Cache.ReleaseElementAction = release;
                        }
                        SequenceHelpers.ForEach<Element>(related, release);
                        // Every element in the batch receives the same ParameterValue that was
                        // chosen before the transaction.
                        Batch.RunData.Apply(element, Batch.Context.ColorData, Batch.Context.ElementIdMap, ParameterValue, MessageIcons.Value);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        DisposeHelper.DisposeObject(enumerator);
                    }
                }
            }
        }

        private sealed class ReleaseContext
        {
            public Element[] Elements;
            public ElementBatch Batch;

            /// <summary>
            /// Pushes parameters on each element chosen by the overwrite option. With an empty
            /// array nothing happens, yet the transaction still runs.
            /// </summary>
            internal void ReleaseElements()
            {
                SequenceHelpers.ForEach<Element>(Elements, Cache.MarkElementAction ?? (Cache.MarkElementAction = new Action<Element>(Cache.Instance.ReleaseElementOnly)));
            }
        }

        private sealed class ValueApplyContext
        {
            public IEnumerable<(string, string)> ValueKeys;
            public ReleaseContext Context;

            /// <summary>
            /// For each key pair, this finds the elements carrying it and takes run data from the
            /// first match. That run data is renamed with the current run's value and then applied
            /// to every match. Finish runs after the loop, so the selection is cleared even when
            /// ValueKeys is empty.
            /// </summary>
            internal void ApplyRuns()
            {
                IEnumerator<(string, string)> enumerator = SingletonHolderJ2.Invoke(ValueKeys);
                try
                {
                    while (EnumeratorHelper.MoveNextObject(enumerator))
                    {
                        // A new KeyValueContext per pair lets the ForEach delegate capture that
                        // pair, not the last one enumerated.
                        var keyContext = new KeyValueContext();
                        keyContext.Parent = this;
                        keyContext.KeyValue = ProtectedHolderNineteen.Invoke(enumerator);
                        RunContext run = Context.Batch.Context;
                        Element[] matches = ParameterPushExtensions.FindElementsByParameter(run.Document, keyContext.KeyValue.Item1, run.RunOptions, keyContext.KeyValue.Item2, StateCodes.GetConstant(132068) != 0);
                        // First throws InvalidOperationException if no element carries the pair.
                        ParameterPushRunData runData = ConstantHolder363.Get(matches.First());
                        InstanceHolder0665.Invoke(runData, ParameterValueProvider.Invoke(Context.Batch.RunData));
                        keyContext.RunData = runData;
                        SequenceHelpers.ForEach<Element>(matches, new Action<Element>(keyContext.ApplyParameter));
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        DisposeHelper.DisposeObject(enumerator);
                    }
                }
                Context.Batch.Context.Finish();
            }
        }

        private sealed class KeyValueContext
        {
            public (string, string) KeyValue;
            public ParameterPushRunData RunData;
            public ValueApplyContext Parent;

            /// <summary>
            /// The applied value is composed from both items of the pair and the batch run's value,
            /// so each key group receives its own text.
            /// </summary>
            internal void ApplyParameter(Element element)
            {
                ElementBatch batch = Parent.Context.Batch;
                RunData.Apply(element, batch.Context.ColorData, batch.Context.ElementIdMap, InstanceHolder07410.Invoke(KeyValue.Item2, KeyValue.Item1, ParameterValueProvider.Invoke(batch.RunData)), MessageIcons.Value);
            }
        }

        private sealed class RunState
        {
            public ParameterPushRunData RunData;
            public SystemColorData[] ColorData;
            public Dictionary<string, ElementId> ElementIdMap;
        }

        private sealed class ElementCallbackContext
        {
            public string ParameterName;
            public string ValueName;
            public RunState RunState;

            /// <summary>
            /// Unlike the other Apply calls, this one passes ParameterName and ValueName as the
            /// last two arguments instead of a value and MessageIcons.Value.
            /// </summary>
            internal void ApplyElement(Element element)
            {
                RunState.RunData.Apply(element, RunState.ColorData, RunState.ElementIdMap, ParameterName, ValueName);
            }
        }

        private sealed class PredicateHolder
        {
            public Func<Element, bool> Predicate;

            /// <summary>
            /// Adapts the Func predicate to the Predicate signature that the filter array expects.
            /// </summary>
            internal bool Matches(Element element)
            {
                return SelfInstanceHolder1033.Invoke(Predicate, element);
            }
        }

        private sealed class FilterContext
        {
            public LogicalOrFilter CategoryFilter;
            public HashSet<string> ExcludedNames;
            public Func<Element, bool> Predicate;

            /// <summary>
            /// Checks run in order, from the category filter, to the name exclusion, to the
            /// predicate. The later checks are skipped once an earlier one fails, and the constant
            /// is returned instead.
            /// </summary>
            internal bool Matches(Element element)
            {
                if (GlobalBeacon.Invoke(CategoryFilter, element))
                {
                    if (!Holder121.Invoke(ExcludedNames, ConnectorFilters.GetTypeName(element)))
                    {
                        return SelfInstanceHolder1033.Invoke(Predicate, element);
                    }
                }
                return StateCodes.GetConstant(132072) != 0;
            }
        }
    }
}

/*
 * Registers two change updaters at startup and attaches both to every document as it opens. Rules
 * for the first have IsFilterParametersEnabled set, and rules for the second have it cleared.
 * Rules come from session-held XML strings, seeded from an embedded default rule set, plus the
 * parameter sync, macro, colorizer and, in workshared documents, workset rule sets stored in the
 * document. When an updater fires, ParameterSyncExecute picks the rules for each element by
 * trigger kind and category and passes them to ParameterSyncExecutor. ParameterSyncExecutor sets
 * parameter values, moves elements to worksets, applies view graphic overrides, or queues element
 * ids for macros. The first element handled in a batch queues CompleteParameterSyncSession for
 * idle time, which runs the queued macros, shows the collected failures and resets the shared
 * session state.
 */
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.SelectionFilter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex
{
    /// <summary>
    /// Registers the parameter sync updaters and applies their rules to the elements they report.
    /// </summary>
    internal sealed class ParameterSyncStartup : ExternalApplicationBase
    {
        #region Parameter Sync

        /// <summary>
        /// Cache filled on the first read of Rules; assigning through the Rules setter replaces it,
        /// and null forces a rebuild.
        /// </summary>
        private static ParameterSyncDataRule[] _parameterSyncDataRules;
        private const string BackTickDelimiter = "`";

        /// <summary>
        /// Holds the two updaters built in OnStartup; RegisterUpdaters adds each of them to a
        /// document.
        /// </summary>
        private static readonly List<SyncUpdater> _parameterSyncUpdaters = new List<SyncUpdater>();

        /// <summary>
        /// Session-held list in which each entry is one serialized ParameterSyncDataRule; it is
        /// created on first access and OnStartup appends the embedded defaults to it.
        /// </summary>
        internal static List<string> RuleNames => SessionProperty<List<string>>.GetOrCreate(ResourceStrings.Get(220893), true);

        internal static ParameterSyncDataRule[] Rules
        {
            get
            {
                // Parses every stored string, keeps the first rule for each Name, sorts by Index
                // and renumbers from 1 with IsModified cleared; for example, stored indexes 5, 2
                // and 9 become 2, 3 and 1. Once cached, later additions to RuleNames are not seen
                // until the setter resets the cache.
                return _parameterSyncDataRules ?? (_parameterSyncDataRules = RuleNames
                    .Select(text => text.FromXml<ParameterSyncDataRule>(true, false))
                    .DistinctBy(rule => rule.Name)
                    .OrderBy(rule => rule.Index)
                    .Indexed()
                    .Do(pair =>
                    {
                        pair.Value.IsModified = false;
                        pair.Value.Index = 1 + pair.Key;
                    })
                    .Select(pair => pair.Value)
                    .ToArray());
            }
            // Setting null makes the next read rebuild the array from RuleNames.
            set => _parameterSyncDataRules = value;
        }

        private static List<SyncUpdater> ParameterSyncUpdaters => _parameterSyncUpdaters;

        /// <summary>
        /// Runs for each document reported as opened, so both updaters are added per document
        /// rather than once for the application.
        /// </summary>
        internal static void RegisterUpdaters(Document document)
        {
            ParameterSyncUpdaters.ForEach(updater => updater.AddUpdater(document, false));
        }

        /// <summary>
        /// Loads the settings and default rules and registers the updaters.
        /// </summary>
        /// <param name="application">A <see cref="UIControlledApplication" /> object for Revit.</param>
        public bool OnStartup(UIControlledApplication application)
        {
            // The main index is taken from user settings only when the Initialized flag has no
            // value, while RunOnDocumentOpen is copied on every startup.
            bool? initialized = ParameterSyncSettings.Initialized.Value;
            if (!initialized.HasValue)
            {
                ColumnPresenter.MainIndex = UserSettings.Current.ParameterSyncMainIndex;
            }
            ParameterSyncSettings.RunOnDocumentOpen.Value = UserSettings.Current.ParameterSyncRunOnDocumentOpen;

            // Both updater names start with this prefix built from the parameter sync command
            // title, followed by a separator and a Primary or Secondary suffix.
            string updaterPrefix = string.Format(UpdaterNames.Format, new ParameterSyncCommand().Title);
            string[] featureTitles =
            {
                new ParameterSyncCommand().Title,
                new WorksetManagerCommand().Title,
                new ColorizeParametersCommand().Title,
                new MacroExecutionCommand().Title,
            };
            // The four command titles are joined into one string and passed to both updaters as
            // additional information.
            string features = string.Join(ResourceStrings.Get(1847), featureTitles);

            SyncUpdater primaryUpdater = new SyncUpdaterBuilder()
                .Named(string.Concat(updaterPrefix, ResourceStrings.Get(51644), UpdaterNames.Primary))
                .WithDescription(ResourceStrings.Get(221023))
                .WithPriority(ChangePriority.MEPFixtures)
                .WithAdditionalInformation(true, features)
                .Build();
            // The primary updater receives only rules with filter parameters enabled; the
            // secondary receives only those without. Because a non-null flag is passed, each rule
            // goes to exactly one of them.
            primaryUpdater.SetRuleProvider(document => GetSelectionFilterRules(document, true));

            SyncUpdater secondaryUpdater = new SyncUpdaterBuilder()
                .Named(string.Concat(updaterPrefix, ResourceStrings.Get(51644), UpdaterNames.Secondary))
                .WithDescription(ResourceStrings.Get(221096))
                .WithPriority(ChangePriority.MEPFixtures)
                .WithAdditionalInformation(true, features)
                .Build();
            // Passing false here is what splits the rules between the two updaters.
            secondaryUpdater.SetRuleProvider(document => GetSelectionFilterRules(document, false));

            ParameterSyncUpdaters.Add(primaryUpdater);
            ParameterSyncUpdaters.Add(secondaryUpdater);
            // Both updaters share one handler; ParameterSyncExecute casts the sender back to
            // SyncUpdater to ask it which rules triggered.
            ParameterSyncUpdaters.ForEach(updater => updater.Executed += ParameterSyncExecute);
            // The updaters are added to each document as it opens; the rules they read include the
            // default rules loaded below.
            ActiveDocumentContext.DocumentManager.ForKinds(new[] { FamilyRecord.Opened }).Subscribe(args => RegisterUpdaters(args.Document));

            // Reads the default rule set from a resource embedded in this assembly, then
            // re-serializes each rule into RuleNames so it has the same form as user rules.
            string defaultRules = ResourceLoader2.ReadText(ResourceLoader2.GetResourceStream(Assembly.GetExecutingAssembly(), ResourceStrings.Get(220966)));
            RuleNames.AddRange(defaultRules.FromXml<ParameterSyncData>(true, false).Rules.Select(rule => rule.ToXml()));

            return true;
        }

        /// <summary>
        /// Saves the parameter sync settings.
        /// </summary>
        /// <param name="application">A <see cref="UIControlledApplication" /> object for Revit.</param>
        public void OnShutdown(UIControlledApplication application)
        {
            // Writes back the two settings that OnStartup read, so the values persist between
            // sessions.
            UserSettings.Current.ParameterSyncMainIndex = ColumnPresenter.MainIndex;
            UserSettings.Current.ParameterSyncRunOnDocumentOpen = ParameterSyncSettings.RunOnDocumentOpen.Value;
        }

        /// <summary>
        /// A null filterEnabled returns every rule. Rules are concatenated in a fixed order:
        /// session rules, then the document's parameter sync, macro and colorizer rules, and
        /// workset rules last.
        /// </summary>
        internal static IEnumerable<SelectionFilterUpdaterRule> GetSelectionFilterRules(Document document, bool? filterEnabled)
        {
            // Shared predicate applied to every rule source, so the enabled-state split is the
            // same for each kind of rule.
            Func<ParameterSyncDataRule, bool> matchesEnabledState = rule => !filterEnabled.HasValue || rule.IsFilterParametersEnabled == filterEnabled.Value;

            IEnumerable<ParameterSyncDataRule> parameterSyncDataRules = Rules.Where(matchesEnabledState)
                .Concat(JsonDeserializer.FromDocument<ParameterSyncData>(document).Rules.Where(matchesEnabledState))
                .Concat(JsonDeserializer.FromDocument<MacroExecutionData>(document).Rules.Where(matchesEnabledState))
                .Concat(JsonDeserializer.FromDocument<ColorizerData>(document).Rules.Where(matchesEnabledState));
            if (document.IsWorkshared)
            {
                // UniqueId values of the document's worksets, used to check each workset rule's
                // target.
                HashSet<Guid> worksetGuids = WorksetManagerCommand.GetWorksets(document).Select(workset => workset.UniqueId).ToHashSet();
                // Workset rules are only included for workshared documents. A rule whose target is
                // not one of this document's worksets has its DestinationParameter replaced with an empty
                // GUID, and that change is made on the rule object itself. DestinationParameter must parse
                // as a GUID or the Guid constructor throws.
                parameterSyncDataRules = parameterSyncDataRules.Concat(JsonDeserializer.FromDocument<WorksetManagerData>(document).Rules.Where(matchesEnabledState).Do(rule =>
                {
                    if (!worksetGuids.Contains(new Guid(rule.DestinationParameter)))
                    {
                        rule.DestinationParameter = Guid.Empty.ToString();
                    }
                }));
            }
            // Each returned rule passes through PrepareForExecution before the caller uses it.
            return parameterSyncDataRules.Do(rule => rule.PrepareForExecution());
        }

        /// <summary>
        /// Outer key is built by ExceptionMessage from rule type and name; each inner entry maps a
        /// message to the failing element ids. It is cleared when a session begins and again after
        /// its failures are shown.
        /// </summary>
        private static Dictionary<string, Dictionary<string, HashSet<ElementId>>> ParameterSyncFailStringDictionary =>
            SessionProperty<Dictionary<string, Dictionary<string, HashSet<ElementId>>>>.GetOrCreate(ResourceStrings.Get(221169), true);

        /// <summary>
        /// Maps a macro rule name to its found macro and the ids queued for it; filled by
        /// ParameterSyncExecutor and drained by CompleteParameterSyncSession.
        /// </summary>
        private static Dictionary<string, (Macro Macro, HashSet<ElementId> AddedIds, HashSet<ElementId> ModifiedIds)> MacroLookup =>
            SessionProperty<Dictionary<string, (Macro Macro, HashSet<ElementId> AddedIds, HashSet<ElementId> ModifiedIds)>>.GetOrCreate(ResourceStrings.Get(221242), true);

        private static void ParameterSyncExecute(object sender, UpdaterData data)
        {
            // Returns the rules that fired plus the added and modified ids they matched; with no
            // rule, nothing is done.
            ParameterSyncDataRule[] parameterSyncDataRules = ((SyncUpdater)sender).GetTriggeredRules<ParameterSyncDataRule>(data, true, out HashSet<ElementId> addedIds, out HashSet<ElementId> modifiedIds).ToArray();
            if (!parameterSyncDataRules.Any()) { return; }

            Document document = data.GetDocument();
            (ExecuteOn Trigger, ICollection<ElementId> MatchedIds, ICollection<ElementId> AllIds)[] executeGroups =
            {
                (ExecuteOn.Added, addedIds, data.GetAddedElementIds()),
                (ExecuteOn.Modified, modifiedIds, data.GetModifiedElementIds()),
            };

            // Added and modified elements are handled in separate passes, each with its own
            // trigger flag.
            executeGroups.ForEach(group =>
            {
                ParameterSyncDataRule[] groupRules = parameterSyncDataRules.Where(rule => rule.ExecuteOnCommand.HasFlag(group.Trigger)).ToArray();
                // If any triggered rule has ExecuteOnAllChanges, every changed id of this kind is
                // loaded, not only the matched ones. The per-element filter below then narrows it
                // down per rule: for a modified but unmatched element, an all-changes rule applies
                // and a matched-only rule is skipped.
                ICollection<ElementId> elementIds = parameterSyncDataRules.Any(rule => rule.ExecuteOnAllChanges) ? group.AllIds : group.MatchedIds;
                ConnectorFilters.ToElements(elementIds, document).ForEach(element =>
                {
                    BuiltInCategory category = ConnectorFilters.GetBuiltInCategory(element);
                    // A rule also applies only when its category list contains the element's
                    // built-in category.
                    IEnumerable<ParameterSyncDataRule> elementRules = groupRules
                        .Where(rule => rule.ExecuteOnAllChanges || group.MatchedIds.Contains(element.Id))
                        .Where(rule => rule.BuiltInCategories.Contains(category));
                    // isAdded is true only in the Added pass, which decides the macro id set used
                    // later.
                    ParameterSyncExecutor(element, elementRules, group.Trigger == ExecuteOn.Added);
                });
            });
        }

        internal static void ParameterSyncExecutor(Element element, IEnumerable<ParameterSyncDataRule> parameterSyncDataRules, bool isAdded, View view = null)
        {
            // Invalid elements and element types return before any session is started.
            if (!ConnectorFilters.IsValid(element) || element is ElementType) { return; }

            // Starts the session once per batch so completion is queued on idle a single time.
            BeginParameterSyncSession();
            LogManager.GetLogger().Debug(string.Format(ResourceStrings.Get(221340), element.Id, isAdded));
            foreach (ParameterSyncDataRule parameterSyncDataRule in parameterSyncDataRules)
            {
                LogManager.GetLogger().Trace(string.Format(ResourceStrings.Get(221391), parameterSyncDataRule.RuleType, parameterSyncDataRule.IsFormula ? ResourceStrings.Get(221428) : "", parameterSyncDataRule.Name));
                // elementName becomes the name in the failure key; the workset case replaces it
                // before throwing, so those failures are grouped under a fixed text.
                string elementName = parameterSyncDataRule.Name;
                Document document = element.Document;

                if (!parameterSyncDataRule.IncludeNestedElements && ConnectorFilters.IsNestedElement(element))
                {
                    LogManager.GetLogger().Trace(ResourceStrings.Get(221447));
                    continue;
                }

                // The selection filter is evaluated against this one element id; an empty result
                // means the element does not match the rule.
                if (!parameterSyncDataRule.SelectionFilter.Evaluate(document, false, new List<ElementId> { element.Id }, false, null, null).Any())
                {
                    LogManager.GetLogger().Trace(ResourceStrings.Get(221564));
                    continue;
                }

                // Any exception from a rule is recorded against the element, and the loop goes on
                // to the next rule.
                try
                {
                    switch (parameterSyncDataRule.RuleType)
                    {
                        case ParameterSyncDataRule.RuleTypes.Macro:
                            // The macro is looked up once per rule name per session; if none is
                            // found, the thrown exception is recorded as a failure.
                            if (!MacroLookup.ContainsKey(parameterSyncDataRule.Name))
                            {
                                Macro macro = MacroExecutionCommand.FindMacro(parameterSyncDataRule.MacroSource, element.Document, parameterSyncDataRule.DestinationParameter);
                                if (macro == null)
                                {
                                    throw new Exception(string.Format(Messages.MacroNotFound, parameterSyncDataRule.DestinationParameter));
                                }
                                MacroLookup.Add(parameterSyncDataRule.Name, (macro, new HashSet<ElementId>(), new HashSet<ElementId>()));
                            }

                            // An element added in this session stays only in AddedIds; a later
                            // modification of it is not also queued as modified. For example,
                            // element 101 added and then changed appears only once, in AddedIds.
                            if (isAdded)
                            {
                                MacroLookup[parameterSyncDataRule.Name].AddedIds.Add(element.Id);
                            }
                            else if (!MacroLookup[parameterSyncDataRule.Name].AddedIds.Contains(element.Id))
                            {
                                MacroLookup[parameterSyncDataRule.Name].ModifiedIds.Add(element.Id);
                            }
                            break;

                        case ParameterSyncDataRule.RuleTypes.Workset:
                        {
                            // Without worksharing there are no worksets, so the rule fails under
                            // the fixed name set here.
                            if (!document.IsWorkshared)
                            {
                                elementName = ResourceStrings.Get(221623);
                                throw new Exception(Messages.WorksharingRequired);
                            }

                            // DestinationParameter holds the target workset GUID; a missing table
                            // or workset throws, and otherwise the element's workset parameter is
                            // set to that workset's integer id.
                            Workset workset = document.GetWorksetTable()?.GetWorkset(new Guid(parameterSyncDataRule.DestinationParameter)) ?? throw new Exception(Messages.WorksetNotFound);
                            element.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM).Set(workset.Id.IntegerValue);
                            break;
                        }

                        case ParameterSyncDataRule.RuleTypes.Colorizer:
                        {
                            IEnumerable<Element> elements = new[] { element };
                            // Target views come from the rule's view filter evaluated on the whole
                            // document; when a view is passed in, only that view is kept.
                            View[] views = ConnectorFilters.ToElements(parameterSyncDataRule.ViewSelectionFilter.Evaluate(document, false, null, false, null, null), document)
                                .Cast<View>()
                                .Where(v => view == null || v.Id == view.Id)
                                .ToArray();
                            // A clearing rule resets the element's overrides in each target view
                            // and applies no new settings.
                            if (parameterSyncDataRule.ClearColorizerRule)
                            {
                                views.ForEach(v => ConnectorFilters.ResetGraphicOverrides(v, elements, null, false, false));
                                break;
                            }

                            // Fill patterns are found by name; a name with no match yields
                            // InvalidElementId.
                            ElementId foregroundPatternId = ConnectorFilters.FindElementByName<FillPatternElement>(document, parameterSyncDataRule.ForegroundPatternName, null, false)?.Id ?? ElementId.InvalidElementId;
                            ElementId backgroundPatternId = ConnectorFilters.FindElementByName<FillPatternElement>(document, parameterSyncDataRule.BackgroundPatternName, null, false)?.Id ?? ElementId.InvalidElementId;
                            OverrideGraphicSettings overrideGraphicSettings = new OverrideGraphicSettings();
                            // Line colors always use the foreground color, while surface and cut
                            // patterns, including the background ones, are set only when a
                            // foreground pattern name is given.
                            overrideGraphicSettings.SetProjectionLineColor(ConnectorFilters.ToColor(parameterSyncDataRule.ForegroundColor));
                            overrideGraphicSettings.SetCutLineColor(ConnectorFilters.ToColor(parameterSyncDataRule.ForegroundColor));
                            if (parameterSyncDataRule.ForegroundPatternName != string.Empty)
                            {
                                overrideGraphicSettings.SetSurfaceForegroundPatternColor(ConnectorFilters.ToColor(parameterSyncDataRule.ForegroundColor));
                                overrideGraphicSettings.SetSurfaceForegroundPatternId(foregroundPatternId);
                                overrideGraphicSettings.SetCutForegroundPatternColor(ConnectorFilters.ToColor(parameterSyncDataRule.ForegroundColor));
                                overrideGraphicSettings.SetCutForegroundPatternId(foregroundPatternId);
                                overrideGraphicSettings.SetSurfaceBackgroundPatternColor(ConnectorFilters.ToColor(parameterSyncDataRule.BackgroundColor));
                                overrideGraphicSettings.SetSurfaceBackgroundPatternId(backgroundPatternId);
                                overrideGraphicSettings.SetCutBackgroundPatternColor(ConnectorFilters.ToColor(parameterSyncDataRule.BackgroundColor));
                                overrideGraphicSettings.SetCutBackgroundPatternId(backgroundPatternId);
                            }

                            views.ForEach(v => ConnectorFilters.ApplyGraphicOverrides(v, elements, overrideGraphicSettings, null, false, false));
                            break;
                        }

                        case ParameterSyncDataRule.RuleTypes.ParameterSync:
                        {
                            // The destination parameter is searched in every scope; if it is not
                            // found, the rule fails for this element.
                            if (!ConnectorFilters.TryGetParameter(element, parameterSyncDataRule.DestinationParameter, out Parameter parameter, ParameterScope.All))
                            {
                                throw new Exception(string.Format(Messages.ParameterNotFound, parameterSyncDataRule.DestinationParameter));
                            }

                            // Computes the value for the parameter's storage type, as a formula or
                            // from the source template. On an error it only logs and leaves the
                            // parameter unchanged, without recording a failure.
                            object value = ColumnPresenter.GetValue(parameterSyncDataRule, element, parameter.StorageType, out bool isError, parameterSyncDataRule.IsFormula, parameterSyncDataRule.SourceParameterTemplate, null, false);
                            if (isError)
                            {
                                LogManager.GetLogger().Debug(string.Concat(ResourceStrings.Get(47159), parameterSyncDataRule.Name, ResourceStrings.Get(221654)));
                                break;
                            }

                            // When validation fails, only ElementId parameters get a second chance
                            // through a name lookup; every other storage type fails with the
                            // validation error.
                            if (!ConnectorFilters.ValidateValue(parameter, value, out string error))
                            {
                                if (parameter.StorageType != StorageType.ElementId)
                                {
                                    throw new Exception(error);
                                }

                                ItemGroup itemGroup = ConnectorFilters.GetItemGroup(parameter.Definition);
                                string input = value != null ? value.ToString() : null;
                                // A null or empty value clears the reference. Other input is
                                // trimmed and upper-cased before lookup, so " concrete " is looked
                                // up as "CONCRETE". It fails if the item group has no lookup or
                                // the name is absent.
                                if (string.IsNullOrEmpty(input))
                                {
                                    value = ElementId.InvalidElementId;
                                }
                                else if (TryGetElementIdLookup(itemGroup, document, out Dictionary<string, ElementId> lookup) && lookup.TryGetValue(input.Trim().ToUpperInvariant(), out ElementId lookupId))
                                {
                                    value = lookupId;
                                }
                                else
                                {
                                    throw new Exception(string.Format(Messages.ValueNotFound, parameter.Definition.Name, itemGroup.ToString(), input));
                                }
                            }

                            // The value is set by definition name with the same all-scope search
                            // used to find the parameter.
                            LogManager.GetLogger().Debug(string.Format(ResourceStrings.Get(221689), parameterSyncDataRule.Name, parameter.Definition.Name, value));
                            ConnectorFilters.SetParameterValue(element, parameter.Definition.Name, value, false, ParameterScope.All);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failure key uses elementName, the rule name unless the case replaced it,
                    // and the rule type.
                    ColumnPresenter.RecordFailure(ex, ParameterSyncFailStringDictionary, ExceptionMessage(elementName, parameterSyncDataRule.RuleType), element.Id);
                }
            }
        }

        private static string ExceptionMessage(string itemName, ParameterSyncDataRule.RuleTypes ruleType)
        {
            // The same separator string is placed between rule type and name;
            // CompleteParameterSyncSession splits keys on it to recover both parts.
            return string.Format(ResourceStrings.Get(141457), ruleType, ResourceStrings.Get(21084), itemName);
        }

        private static bool ParameterSyncSessionStarted { get; set; }

        private static void BeginParameterSyncSession()
        {
            // Only the first call in a session queues completion; the flag is cleared at the end
            // of the macro loop in CompleteParameterSyncSession.
            if (ParameterSyncSessionStarted) { return; }

            ParameterSyncSessionStarted = true;
            // Completion is queued for idle time, so it runs after the updater's batch of elements
            // has been handled.
            IdlingActionQueue.Instance.Add(string.Concat(ResourceStrings.Get(221740), new ParameterSyncCommand().Title, ResourceStrings.Get(221753)), CompleteParameterSyncSession);
            // Leftover failures and macro entries from an earlier session are discarded when a new
            // session begins.
            ParameterSyncFailStringDictionary.Clear();
            MacroLookup.Clear();
        }

        /// <summary>
        /// Name-to-id lookups built on demand during a session from the document that first needs
        /// them, and reset to null in CompleteParameterSyncSession.
        /// </summary>
        private static Dictionary<string, ElementId> MaterialLookup { get; set; }
        private static Dictionary<string, ElementId> ImageLookup { get; set; }
        private static Dictionary<string, ElementId> LoadClassificationLookup { get; set; }

        /// <summary>
        /// Returns false for any item group other than material, image or load classification,
        /// which makes the caller fail the value.
        /// </summary>
        private static bool TryGetElementIdLookup(ItemGroup itemGroup, Document document, out Dictionary<string, ElementId> lookup)
        {
            lookup = null;
            if (itemGroup.RevitParameterType == ParameterType.Material)
            {
                if (MaterialLookup == null) { MaterialLookup = CloneLookup(ConnectorFilters.GetMaterialIdsByName(document)); }
                lookup = MaterialLookup;
            }
            else if (itemGroup.RevitParameterType == ParameterType.Image)
            {
                if (ImageLookup == null) { ImageLookup = CloneLookup(ConnectorFilters.GetImageIdsByName(document)); }
                lookup = ImageLookup;
            }
            else if (itemGroup.RevitParameterType == ParameterType.LoadClassification)
            {
                if (LoadClassificationLookup == null) { LoadClassificationLookup = CloneLookup(ConnectorFilters.GetLoadClassificationIdsByName(document)); }
                lookup = LoadClassificationLookup;
            }
            return lookup != null;
        }

        private static void CompleteParameterSyncSession()
        {
            // Clearing the lookups first makes the next session rebuild them from its own
            // document.
            MaterialLookup = null;
            ImageLookup = null;
            LoadClassificationLookup = null;

            // Each entry is removed before its macro runs, and the dictionary is re-read on every
            // pass rather than enumerated. Entries added while a macro runs are therefore picked
            // up by the same loop, as the session stays started until the loop ends.
            while (MacroLookup.Any())
            {
                KeyValuePair<string, (Macro Macro, HashSet<ElementId> AddedIds, HashSet<ElementId> ModifiedIds)> macroEntry = MacroLookup.First();
                MacroLookup.Remove(macroEntry.Key);
                (Macro macro, HashSet<ElementId> addedIds, HashSet<ElementId> modifiedIds) = macroEntry.Value;

                // The temp file is written before the macro runs: the first line lists the added
                // ids and the second the modified ids, each joined with a separator. The file name
                // is built from the rule name.
                string elementIdsPath = Path.Combine(Path.GetTempPath(), string.Concat(ResourceStrings.Get(221770), macroEntry.Key, ResourceStrings.Get(4726)));
                File.WriteAllText(elementIdsPath, string.Join(Environment.NewLine, new[] { addedIds, modifiedIds }.Select(ids => string.Join(ResourceStrings.Get(279218), ids))));
                try
                {
                    // A failing macro is recorded with all of its added and modified ids as one
                    // failure entry.
                    macro.Execute();
                }
                catch (Exception ex)
                {
                    ParameterSyncFailStringDictionary.Add(ExceptionMessage(macroEntry.Key, ParameterSyncDataRule.RuleTypes.Macro), new Dictionary<string, HashSet<ElementId>>
                    {
                        { string.Format(Messages.MacroFailed, ex.Message), addedIds.Concat(modifiedIds).ToHashSet() },
                    });
                }
            }
            // Resetting the flag here lets the next executor call start a new session and queue
            // completion again.
            ParameterSyncSessionStarted = false;

            if (ParameterSyncFailStringDictionary.Any())
            {
                foreach (KeyValuePair<string, Dictionary<string, HashSet<ElementId>>> failure in ParameterSyncFailStringDictionary)
                {
                    // Keys are expected in ExceptionMessage form: part 0 is the rule type and part
                    // 1 the item name.
                    string[] keyParts = failure.Key.Split(new[] { ResourceStrings.Get(21084) }, StringSplitOptions.None);
                    string itemName = keyParts[1];
                    // The rule type picks which command title heads the failure display; unlisted
                    // types get a generic title.
                    ParameterSyncDataRule.RuleTypes ruleType = EnumHelper.Parse<ParameterSyncDataRule.RuleTypes>(keyParts[0]);
                    string title;
                    switch (ruleType)
                    {
                        case ParameterSyncDataRule.RuleTypes.Macro:
                            title = new MacroExecutionCommand().Title;
                            break;
                        case ParameterSyncDataRule.RuleTypes.ParameterSync:
                            title = new ParameterSyncCommand().Title;
                            break;
                        case ParameterSyncDataRule.RuleTypes.Workset:
                            title = new WorksetManagerCommand().Title;
                            break;
                        case ParameterSyncDataRule.RuleTypes.Colorizer:
                            title = new ColorizeParametersCommand().Title;
                            break;
                        default:
                            title = Messages.UnknownRuleType;
                            break;
                    }
                    ColumnPresenter.ShowFailures(failure, title, itemName);
                }
                // Cleared after every entry is shown, so the same failures are not shown again.
                ParameterSyncFailStringDictionary.Clear();
            }
        }

        /// <summary>
        /// Keys are upper-cased to match the normalized input. When names differ only by case, the
        /// first entry enumerated is kept; for example, "Steel" and "STEEL" become one key "STEEL".
        /// </summary>
        internal static Dictionary<string, ElementId> CloneLookup(Dictionary<string, ElementId> lookup)
        {
            return lookup
                .DistinctBy(kvp => kvp.Key.ToUpperInvariant())
                .ToDictionary(kvp => kvp.Key.ToUpperInvariant(), kvp => kvp.Value);
        }

        #endregion Parameter Sync
    }
}

/*
 * Hooks a Revit add-in into startup and document events, registers report functions, dock panes
 * and tool tips, and keeps a session-wide cache of data tables for each document. The cache maps a
 * document key to a dictionary that maps a normalized table name to a pair of a DataTable and its
 * definition text. LoadTable fills the cache lazily from the document's tables configuration.
 * RefreshTables reloads every cached name and then drops entries whose table is null.
 * BindValidatedButton wires a toolbar button to gather items, validate them and pass their valid
 * element ids to the active UI document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Expressions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    internal sealed class ReportingApplication : IAddinLifecycle
    {
        /// <summary>
        /// Every access calls SessionProperty.GetOrCreate again rather than keeping the reference
        /// in a field, so all callers go through the session-scoped dictionary.
        /// </summary>
        private static Dictionary<string, Dictionary<string, (DataTable, string)>> TableCache
        {
            get
            {
                return SessionProperty<Dictionary<string, Dictionary<string, (DataTable, string)>>>
                .GetOrCreate(ResourceStrings.GetString(105822), StateCodes.GetConstant(21308) != 0);
            }
        }

        public ReportingApplication()
        {
        }

        /// <summary>
        /// Subscribes the startup and document-opened handlers before registering functions, panes
        /// and tool tips; the return value comes from a constant comparison, not from any of these
        /// steps.
        /// </summary>
        public bool TryStart(UIControlledApplication application)
        {
            // The stream is chosen by an array of FamilyRecord kinds; its handler retries loading
            // the tables of the event's document.
            IDisposable disposable = SingletonHolder0014.Get().ForKinds(FamilyRecordArrayFactory.NewFamilyRecordArray(StateCodes.GetConstant(21288))).Subscribe(DelegateCache.startupHandler ?? (DelegateCache.startupHandler = DelegateCache.Instance.HandleStartup));
            EventHub eventSource = SingletonHolder0014.Get();
            FamilyRecord[] by = FamilyRecordArrayFactory.NewFamilyRecordArray(StateCodes.GetConstant(21292));
            by[StateCodes.GetConstant(21296)] = (FamilyRecord)StateCodes.GetConstant(21300);
            DocumentEventStream @do = eventSource.ForKinds(by);
            @do.Subscribe(DelegateCache.documentOpenedHandler ?? (DelegateCache.documentOpenedHandler = DelegateCache.Instance.HandleDocumentOpened));

            // Each operator created from the resource names is passed to RegisterCustomFunction,
            // which wraps it in its own single-purpose operator array.
            SequenceHelpers.ForEach(ResourceLoader2.CreateInstances<ReportCustomFunctionOperatorBase>(IconResourceNames.Get()), DelegateCache.customFunctionHandler ?? (DelegateCache.customFunctionHandler = DelegateCache.Instance.RegisterCustomFunction));

            DockPaneRegistry.Register<FindElementsDockPane, FindElementsDockPaneControl>();
            DockPaneRegistry.Register<Core.Revit.SelectionFilter.SelectionFilterDockPane, Core.Revit.SelectionFilter.SelectionFilterDockPaneControl>();
            Stack2.Get(ResourceStrings.GetString(103605), new CreateJunctionBoxesCommand().ToolTip);
            Stack2.Get(ResourceStrings.GetString(105749), new UpdateWelldonesLayersCommand().ToolTip);

            return StateCodes.GetConstant(21304) != 0;
        }

        public void Stop(UIControlledApplication application)
        {
        }

        /// <summary>
        /// The arguments are captured in a handler object so the click event can reach them later;
        /// the button's image and other properties are set before the click handler is attached.
        /// </summary>
        internal static void BindValidatedButton<TItem>(ValidatableForm form, BarButtonItem button, Func<IEnumerable<TItem>> itemSource, Func<TItem, IEnumerable<ElementId>> elementSelector, Func<TItem[], bool> validator = null) where TItem : class
        {
            ValidatedButtonHandler<TItem> handler = new ValidatedButtonHandler<TItem>();
            handler.itemSource = itemSource;
            handler.validator = validator;
            handler.elementSelector = elementSelector;
            handler.form = form;
            // With no validator given, the shared HasAnyItems delegate for TItem is used, created
            // on first need and then reused.
            if (handler.validator == null)
            {
                handler.validator = SelectionFilter2<TItem>.anyItemsPredicate ?? (SelectionFilter2<TItem>.anyItemsPredicate = SelectionFilter2<TItem>.Instance.HasAnyItems);
            }
            InstanceHolder1135.Call(StaticHolder1172.Call(button), ImageLibrary.ImageResource143364);
            ConstantHolder0732.Call(button, InstanceHolder05611.Get());
            ConstantHolder77.Call(button, Holder0332.Get(SingletonHolder0635.Get(), ActiveDocumentContext.ProductFolderPath));
            ItemClickBinder.Call(button, new ItemClickEventHandler(handler.OnButtonClick));
        }

        /// <summary>
        /// The first request for a document creates its inner dictionary through
        /// GetTableCacheByKey, which ignores the key it is given.
        /// </summary>
        private static Dictionary<string, (DataTable, string)> GetTablesForDocument(Document document)
        {
            return Sequences.GetOrCreate<string, Dictionary<string, (DataTable, string)>>(TableCache, ConnectorFilters.GetDocumentKey(document), DelegateCache.tableCacheProvider ?? (DelegateCache.tableCacheProvider = DelegateCache.Instance.GetTableCacheByKey));
        }

        /// <summary>
        /// The cache key is the normalized name, but FindTable receives the name as given. A miss
        /// is cached too: if the configuration has no such table, (null, null) is stored, and later
        /// calls return null without reading the configuration again until a refresh.
        /// </summary>
        internal static DataTable LoadTable(Document document, string tableName, out string definition)
        {
            Dictionary<string, (DataTable, string)> tables = GetTablesForDocument(document);
            string key = Umber.NormalizeText(tableName);
            (DataTable, string) entry = default;
            // On a hit, entry is filled through the ref argument and no configuration is read.
            if (!SelfInstanceHolder039.Call(tables, key, ref entry))
            {
                TableInfo tableInfo = JsonDeserializer.Load<TablesConfigurationData>(document).FindTable(tableName);
                DataTable dataTable = tableInfo == null ? null : DataTableBuilder.Get(tableInfo);
                string tableDefinition = tableInfo == null ? null : SelfInstanceHolder802.Get(tableInfo);
                entry = (dataTable, tableDefinition);
                SentinelHolder047.Call(tables, key, entry);
            }
            // definition is always assigned, and is null whenever the table was not found.
            definition = entry.Item2;
            return entry.Item1;
        }

        internal static void ClearTableCache()
        {
            StaticHolder1220.Call(TableCache);
        }

        /// <summary>
        /// Snapshots the cached names, then reloads each one through LoadTable, and finally hands
        /// entries whose DataTable is null to RefreshEntry.
        /// </summary>
        internal static void RefreshTables(Document document)
        {
            RefreshClosure closure = new RefreshClosure();
            closure.Document = document;
            closure.tables = GetTablesForDocument(closure.Document);
            // The names are copied to an array because LoadTable writes into the same dictionary,
            // and changing a Dictionary while enumerating it throws.
            string[] tableNames = Enumerable.ToArray<string>(StaticHolder1224.Call(closure.tables));
            SlotHolder802.Call(closure.tables);
            SequenceHelpers.ForEach<string>(tableNames, closure.RefreshTable);
            // Missing entries are likewise copied out before RefreshEntry changes the dictionary.
            KeyValuePair<string, (DataTable, string)>[] missingTables = closure.tables.Where(DelegateCache.missingTablePredicate ?? (DelegateCache.missingTablePredicate = DelegateCache.Instance.IsMissingTable)).ToArray();
            SequenceHelpers.ForEach<KeyValuePair<string, (DataTable, string)>>(missingTables, closure.RefreshEntry);
        }

        /// <summary>
        /// Carries the event arguments into the parameterless action that RetryHelper invokes.
        /// </summary>
        private sealed class StartupClosure
        {
            public StartupClosure()
            {
            }

            internal void LoadTablesForDocument()
            {
                bool x = TimberHolder.Call(ReportingApplication.TableCache, ConnectorFilters.GetDocumentKey(StateHolder001.Call(eventArgs)));
            }

            public WorksharingEventArgs eventArgs;
        }

        /// <summary>
        /// Stores, in static fields, delegates that are created on first use and reused on later
        /// calls.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = SingletonHolder0247.Get();

            public static Action<WorksharingEventArgs> startupHandler;

            public static Action<WorksharingEventArgs> documentOpenedHandler;

            public static Action<ReportCustomFunctionOperatorBase> customFunctionHandler;

            public static Func<string, Dictionary<string, (DataTable, string)>> tableCacheProvider;

            public static Func<KeyValuePair<string, (DataTable, string)>, bool> missingTablePredicate;

            public DelegateCache()
            {
            }

            /// <summary>
            /// Runs the table load through RetryHelper with no error or completion callbacks; the
            /// retry settings come from constants and the result is discarded.
            /// </summary>
            internal void HandleStartup(WorksharingEventArgs eventArgs)
            {
                bool flag = RetryHelper.TryWithRetry(new Action(new StartupClosure { eventArgs = eventArgs }.LoadTablesForDocument), (Action<Exception>)null, (Action)null, StateCodes.GetConstant(122684), StateCodes.GetConstant(122688));
            }

            /// <summary>
            /// Each document-opened event refreshes every cached table of that event's document.
            /// </summary>
            internal void HandleDocumentOpened(WorksharingEventArgs eventArgs)
            {
                ReportingApplication.RefreshTables(StateHolder001.Call(eventArgs));
            }

            internal void RegisterCustomFunction(ReportCustomFunctionOperatorBase customFunction)
            {
                // The array size and the slot index both come from constants; the operator is
                // placed in that slot before the array is handed on.
                ICustomFunctionOperator[] operators = CustomFunctionOperatorArrayFactory.CreateCustomFunctionOperatorArray(StateCodes.GetConstant(122692));
                operators[StateCodes.GetConstant(122696)] = customFunction;
                InstanceHolder10613.Get(operators);
            }

            internal Dictionary<string, (DataTable, string)> GetTableCacheByKey(string key)
            {
                return StateHolder232.Get();
            }

            /// <summary>
            /// An entry counts as missing when its DataTable is null, which LoadTable stores when
            /// the configuration has no table of that name.
            /// </summary>
            internal bool IsMissingTable(KeyValuePair<string, (DataTable, string)> entry)
            {
                (DataTable, string) table = SentinelType48.Get(ref entry);
                return table.Item1 == null;
            }
        }

        private sealed class RefreshClosure
        {
            public RefreshClosure()
            {
            }

            /// <summary>
            /// LoadTable is called only to fill the cache; the returned table and definition are
            /// not used here.
            /// </summary>
            internal void RefreshTable(string tableName)
            {
                string text;
                DataTable dataTable = ReportingApplication.LoadTable(Document, tableName, out text);
            }

            internal void RefreshEntry(KeyValuePair<string, (DataTable, string)> entry)
            {
                bool b = EntryRemover.Call(tables, ConstantHolder1142.Get(ref entry));
            }

            public Document Document;

            public Dictionary<string, (DataTable, string)> tables;
        }

        /// <summary>
        /// Holds, for each item type T, the default validator delegate; HasAnyItems returns a
        /// constant and never looks at the items.
        /// </summary>
        [Serializable]
        private sealed class SelectionFilter2<T> where T : class
        {
            public static readonly SelectionFilter2<T> Instance = new SelectionFilter2<T>();

            public static Func<T[], bool> anyItemsPredicate;

            public static Func<ElementId, bool> elementExistsPredicate;

            internal bool HasAnyItems(T[] items)
            {
                return StateCodes.GetConstant(122700) != 0;
            }

            internal bool IsElementValid(ElementId elementId)
            {
                return ConnectorFilters.IsValidElement(elementId);
            }
        }

        /// <summary>
        /// Holds the arguments captured by BindValidatedButton for use in the click event.
        /// </summary>
        private sealed class ValidatedButtonHandler<TItem> where TItem : class
        {
            public ValidatedButtonHandler()
            {
            }

            internal void OnButtonClick(object sender, ItemClickEventArgs e)
            {
                // The item source is evaluated once per click, so each click sees the current
                // items.
                TItem[] items = itemSource().ToArray();
                // When the item count differs from the constant, only a message is shown and no
                // validation runs.
                if (items.Length != StateCodes.GetConstant(122704))
                {
                    MessageDialog.Show(FormBinder.Get(), MessageIcons.Value);
                }
                else
                {
                    // A failed validation ends the click silently, with no message.
                    if (validator(items))
                    {
                        // Null items are skipped, and only ids that pass IsValidElement are kept
                        // from each item's selector.
                        ElementId[] array = (from ele in Sequences.WhereNotNull(items) from id in elementSelector(ele) where ConnectorFilters.IsValidElement(id) select id).ToArray();
                        // Shows a message instead of acting on the UI document when no valid id is
                        // left.
                        if (Sequences.None(array))
                        {
                            MessageDialog.Show(SingletonHolder0311.Get(), MessageIcons.Value);
                        }
                        else
                        {
                            try
                            {
                                SelfHolder0234.Call(ActiveDocumentContext.ActiveUIDocument, array);
                                StaticHolder882.Call(Holder0284.Call(ActiveDocumentContext.ActiveUIDocument), array);
                            }
                            catch (Exception ex)
                            {
                                // Returning here skips the form call below, so the form is only
                                // reached when both UI document calls succeed.
                                MessageDialog.Show(ExceptionDetails.Call(ex), MessageIcons.Value);
                                return;
                            }

                            InstanceHolder0192.Call(form);
                        }
                    }
                }
            }

            public Func<IEnumerable<TItem>> itemSource;

            public Func<TItem[], bool> validator;

            public Func<TItem, IEnumerable<ElementId>> elementSelector;

            public ValidatableForm form;
        }
    }
}

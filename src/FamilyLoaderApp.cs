/*
 * Loads a requested Revit family into a document and resolves one of its symbols, reporting
 * failures through dialogs. A static event source forwards each FamilyLoadRequest to LoadFamily,
 * which unpacks the request and calls TryLoadFamily. TryLoadFamily finds or loads the family by
 * name, optionally from the request's path, then picks a symbol and reports failure through its
 * message and outcome outputs. LoadFamily passes a found symbol to the request's callback, or
 * chooses a report from the outcome. Many flags and outcome codes are read from StateCodes
 * settings, so each branch depends on those stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal sealed class FamilyLoaderApp : ExternalApplicationBase
    {
        /// <summary>
        /// Built once at type initialisation, so every subscriber shares one source; whether
        /// LoadFamily shows messages is read from a setting for each request, and the admission
        /// check hands the pending requests to Sequences.Any.
        /// </summary>
        private static readonly IEventSource<FamilyLoadRequest> familyLoadEvent = new AutoLoaderLoadEvents().AddSubscriber(Core.Revit.FamilyBrowser.Settings.Default)
            .Subscribe<FamilyLoadRequest>(request => LoadFamily(request, StateCodes.GetSettingInt32(121292) != 0))
            .Handler(new TaskAdmissionCheck<FamilyLoadRequest>((pending, request) => Sequences.Any(pending)));

        internal static string StandardLibraryPath { get; set; }

        public static IEventSource<FamilyLoadRequest> FamilyLoadEvent
        {
            get { return familyLoadEvent; }
        }

        /// <summary>
        /// Registers the browser pane provider and control as a pair; the startup result is a
        /// setting, nonzero meaning true.
        /// </summary>
        public bool OnStartup(UIControlledApplication application)
        {
            DockPaneRegistry.Register<FamilyBrowserPaneProvider, FamilyBrowserControl>();

            return StateCodes.GetSettingInt32(14420) != 0;
        }

        public void OnShutdown(UIControlledApplication application)
        {
            FamilyBrowserControl.RaiseRevitFamilyLoadEvent();
        }

        internal static bool LoadFamily(FamilyLoadRequest request, bool showMessages)
        {
            FamilySymbol familySymbol;
            string message;
            LoadOutcome outcome;

            // Whether the family file path is used, and the missing-file check applied, is decided
            // by a setting rather than by the request.
            if (TryLoadFamily(RequestDocumentGetter.Invoke(request), RequestDefinitionGetter.Invoke(request), StateCodes.GetSettingInt32(14424) != 0, out familySymbol, out message, out outcome))
            {
                // The callback comes from the request itself; a null callback means a loaded
                // symbol is simply dropped.
                Action<FamilySymbol> familySymbolAction = Cradle.Invoke(request);

                if (familySymbolAction != null)
                    SymbolActionInvoker.Invoke(familySymbolAction, familySymbol);
            }
            else if (outcome != LoadOutcome.None)
            {
                // With messages off, a failure returns its own setting value before anything is
                // reported.
                if (!showMessages)
                    return StateCodes.GetSettingInt32(14428) != 0;

                // The family path is reported before either dialog, whatever the outcome code.
                FamilyPathReporter.Report(FamilyPathGetter.Invoke(RequestDefinitionGetter.Invoke(request)));

                // The outcome is matched against two stored codes; an outcome matching neither is
                // reported only through the path report above.
                if ((int)outcome == StateCodes.GetSettingInt32(14432))
                {
                    RevitCommands.ShowTaskDialog(
                        null,
                        new DialogOptions().DefaultIcon,
                        MessageFormatter.Format(message, ResourceStrings.Get(1223), IndiaHolder.Get()),
                        DialogTitleText.Get(),
                        null,
                        null,
                        StateCodes.GetSettingInt32(14440) != 0,
                        (RevitCommands.DialogButtons)StateCodes.GetSettingInt32(14444));

                    // After the task dialog closes, a command looked up by a resource name is
                    // posted.
                    CommandPoster.Invoke(InstanceHolder061.Get(), CommandIdLookup.Get(ResourceStrings.Get(79984)));
                }
                else if ((int)outcome == StateCodes.GetSettingInt32(14436))
                {
                    MessageDialog.Show(message, DialogTitleText.Get());
                    DocumentOpener.Invoke(InstanceHolder061.Get(), FamilyPathGetter.Invoke(RequestDefinitionGetter.Invoke(request)));
                }
            }
            else
            {
                // Reached only when loading failed and the outcome is None.
                MessageDialog.ShowWithIcon(message, MessageIcons.Error);
            }

            return StateCodes.GetSettingInt32(14448) != 0;
        }

        internal static bool TryLoadFamily(
            Document doc,
            ReferencedDefinitionSix familyRequest,
            bool fromProject,
            out FamilySymbol symbol,
            out string filePath,
            out LoadOutcome source)
        {
            symbol = null;
            filePath = null;
            // Branches that do not reassign the outcome return this stored value, so whether
            // LoadFamily shows the error dialog for them depends on it.
            source = (LoadOutcome)StateCodes.GetSettingInt32(14452);

            if (fromProject)
            {
                // Checked only in project mode: a missing file ends the attempt before any family
                // lookup.
                if (FamilyFileCheck.IsMissing(FamilyFileGetter.Invoke(familyRequest)))
                {
                    filePath = MissingFileText.Get();
                    source = (LoadOutcome)StateCodes.GetSettingInt32(14456);
                    return StateCodes.GetSettingInt32(14460) != 0;
                }
            }

            var loadErrors = new FamilyLoadErrors();

            // The path is passed only in project mode; otherwise an empty string is passed.
            Family family = ConnectorFilters.FindOrLoadFamily(doc, FamilyNameGetter.Invoke(familyRequest), fromProject ? FamilyPathGetter.Invoke(familyRequest) : "", fromProject, loadErrors);

            if (family == null)
            {
                // Recorded load errors give a fixed message; otherwise the message names the
                // family and, in project mode, adds the path.
                if (LoadErrorCheck.HasErrors(loadErrors))
                {
                    filePath = Feldspar.Get();
                    source = (LoadOutcome)StateCodes.GetSettingInt32(14464);
                }
                else
                {
                    filePath = ColumnExpressionBuilder.Combine(
                        BindingExpressionBuilder.Format(FamilyNotFoundText.Get(), FamilyNameGetter.Invoke(familyRequest)),
                        !fromProject ? "" : ColumnExpressionBuilder.Combine(ResourceStrings.Get(1847), FamilyPathGetter.Invoke(familyRequest)));
                }

                return StateCodes.GetSettingInt32(14468) != 0;
            }

            // Lazy: each element is fetched and cast only when FirstOrDefault enumerates it.
            IEnumerable<FamilySymbol> familySymbols = FamilyElementIdsGetter.Invoke(family).Select(familySymbolId => FamilySymbolCaster.Cast(doc.GetElement(familySymbolId)));

            // A null or empty symbol name means the family's first symbol is taken.
            bool usingStandardSymbol = TextUtilities.IsNullOrEmpty(SymbolNameGetter.Invoke(familyRequest));

            symbol = usingStandardSymbol
                ? familySymbols.FirstOrDefault()
                : familySymbols.FirstOrDefault(familySymbol => TextUtilities.StringsAreEqual(NameGetter.Invoke(familySymbol), SymbolNameGetter.Invoke(familyRequest)));

            if (symbol != null)
                return StateCodes.GetSettingInt32(14472) != 0;

            // Only a miss on a named symbol changes the outcome; an empty family keeps the stored
            // value.
            if (usingStandardSymbol)
            {
                filePath = BindingExpressionBuilder.Format(NoSymbolsText.Get(), FamilyNameGetter.Invoke(familyRequest));
            }
            else
            {
                filePath = MessageFormatter2.Format(SymbolNotFoundText.Get(), FamilyNameGetter.Invoke(familyRequest), SymbolNameGetter.Invoke(familyRequest));
                source = (LoadOutcome)StateCodes.GetSettingInt32(14476);
            }

            return StateCodes.GetSettingInt32(14480) != 0;
        }

        /// <summary>
        /// LoadFamily treats None as a failure without a specific report and shows the error dialog
        /// for it.
        /// </summary>
        public enum LoadOutcome
        {
            None = 0,
            Loaded = 1,
            Failed = 2,
        }
    }
}

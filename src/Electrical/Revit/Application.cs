/*
 * Registers an electrical add-in with the shared ApplicationBase. It supplies the lifecycle
 * components the base works with, lays out a series of ribbon panels on the product tab, repeats a
 * subset of those commands on a modify panel, and loads and saves global user settings. Every
 * ribbon call reads its boolean options from StateCodes.GetConstant by key and compares the result
 * with zero, so any nonzero constant means true. Settings flow from
 * GlobalUserSettingsDataBase.Load into StaticHolder90 and back out through RampDeck, which is also
 * the value that Save writes. The nested ConfigurationFactory bridges core base types to
 * electrical configuration types, mostly by calling JsonDeserializer Load and Edit against a Revit
 * document, and ParameterNames holds compile-time string keys.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace alleBex.Electrical.Revit
{
    /// <summary>
    /// EditorBrowsable(Never) hides this class from editor member lists. It keeps no instance
    /// fields, so its shared data lives in static properties. Its behaviour is made up of overrides
    /// of ApplicationBase hooks plus two nested types.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Application : ApplicationBase
    {
        #region Constructors

        /// <summary>
        /// The application class constructor.
        /// </summary>
        public Application()
        {

        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The Revit API categories.
        /// </summary>
        internal static Autodesk.Revit.DB.BuiltInCategory[] Categories { get; }

        /// <summary>
        /// The product's name.
        /// </summary>
        protected override string ProductName => RetryPolicy3.Invoke();

        internal static GlobalUserSettingsData UserSettingsData { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds a new array on every call, so each call yields 17 fresh component instances
        /// rather than shared ones. Code that calls this twice gets two separate sets. The array
        /// order is the order in which the components are enumerated.
        /// </summary>
        internal override IEnumerable<IAddinLifecycle> GetCommands()
        {
            return new IAddinLifecycle[]
            {
                new AddinComponent1(),
                new AddinComponent2(),
                new AddinComponent3(),
                new ParameterPushApplication(),
                new FamilyFilterUpdaterApp(),
                new ElementParameterUpdater(),
                new AddinComponent4(),
                new AddinComponent5(),
                new AddinComponent6(),
                new AddinComponent7(),
                new AddinComponent8(),
                new AutoRenumberApplication(),
                new AddinComponent9(),
                new AddinComponent10(),
                new OpaqueOuterType(),
                new ReportingApplication(),
                new AddinComponent11()
            };
        }

        /// <summary>
        /// Builds the ribbon control.
        /// </summary>
        protected override void BuildRibbon(UIControlledApplication application, string productTabName)
        {
            // Every panel follows the same pattern: CreatePanel on the product tab with a title
            // from a provider, then buttons added one after another. Revit lays out panel items in
            // insertion order, so reordering these statements reorders the panel.
            var locationPanel = RibbonBuilder.CreatePanel(application, productTabName, PanelNameProvider1.Invoke());
            // AddPushButtons takes the command types as generic arguments rather than instances.
            // Its two flags are separate StateCodes lookups, and each one is true only when its
            // constant is nonzero.
            RibbonBuilder.AddPushButtons<PlaceFamilyCommand, LocationAreaCommand>(locationPanel, StateCodes.GetConstant(51928) != 0, StateCodes.GetConstant(51932) != 0);
            RibbonBuilder.AddPushButton<LocationBreakdownCommand>(locationPanel, StateCodes.GetConstant(51936) != 0, StateCodes.GetConstant(51940) != 0, StreamHolder2.CachedStream);
            // HideTitle comes after the main buttons and before the button whose last argument is
            // StaticHolder89.Invoke() rather than StreamHolder2.CachedStream. Most panels below
            // repeat this placement, so a new trailing button of that kind belongs after this
            // call.
            SingletonHolder0157.HideTitle(locationPanel);
            RibbonBuilder.AddPushButton<LocationConfigurationCommand>(locationPanel, StateCodes.GetConstant(51944) != 0, StateCodes.GetConstant(51948) != 0, StaticHolder89.Invoke());

            var runPanel = RibbonBuilder.CreatePanel(application, productTabName, DefaultInstanceHolder102.Invoke());
            // Each CommandBase2 array is one group of the stack, and its commands are passed as
            // instances. The third group is null here, so the stack has two groups and the single
            // flag comes last; the parameter panel below fills all three groups.
            RibbonBuilder.AddStackedItems(runPanel,
                new CommandBase2[] { new ToolCommand1() },
                new CommandBase2[] { new ParameterMatchCommand(), new ToolCommand2() },
                null, StateCodes.GetConstant(51972) != 0);
            RibbonBuilder.AddStackedItems(runPanel,
                new CommandBase2[] { new ToolCommand3() },
                new CommandBase2[] { new SheetIndexCommand(), new ElementNameCommand() },
                null, StateCodes.GetConstant(51996) != 0);
            RibbonBuilder.AddPushButton<ToolCommand4>(runPanel, StateCodes.GetConstant(52000) != 0, StateCodes.GetConstant(52004) != 0, StreamHolder2.CachedStream);
            SingletonHolder0157.HideTitle(runPanel);
            RibbonBuilder.AddPushButton<SpoolingConfigurationCommand>(runPanel, StateCodes.GetConstant(52008) != 0, StateCodes.GetConstant(52012) != 0, StaticHolder89.Invoke());

            var sleevePanel = RibbonBuilder.CreatePanel(application, productTabName, Tag111.Invoke());
            RibbonBuilder.AddPushButton<BoxOutSleeveCommand>(sleevePanel, StateCodes.GetConstant(52016) != 0, StateCodes.GetConstant(52020) != 0, StreamHolder2.CachedStream);
            RibbonBuilder.AddPushButtons<SleevePlacementCommand, ManualSleeveCommand>(sleevePanel, StateCodes.GetConstant(52024) != 0, StateCodes.GetConstant(52028) != 0);
            SingletonHolder0157.HideTitle(sleevePanel);
            RibbonBuilder.AddPushButton<SleevesConfigurationCommand>(sleevePanel, StateCodes.GetConstant(52032) != 0, StateCodes.GetConstant(52036) != 0, StaticHolder89.Invoke());

            // HangerConfigurationCommand and DuctBankSettingsCommand both follow HideTitle on this
            // panel. Both are also listed in the settings split button further down, so each can
            // be reached from two places.
            var hangerPanel = RibbonBuilder.CreatePanel(application, productTabName, SingletonHolder08111.Invoke());
            RibbonBuilder.AddPushButtons<PlaceDuctBankCommand, FamilyInstanceCommand>(hangerPanel, StateCodes.GetConstant(52040) != 0, StateCodes.GetConstant(52044) != 0);
            RibbonBuilder.AddPushButtons<ToolCommand5, HangerPlacementButton>(hangerPanel, StateCodes.GetConstant(52048) != 0, StateCodes.GetConstant(52052) != 0);
            RibbonBuilder.AddPushButtons<ToolCommand6, HangerPlacementCommand>(hangerPanel, StateCodes.GetConstant(52056) != 0, StateCodes.GetConstant(52060) != 0);
            SingletonHolder0157.HideTitle(hangerPanel);
            RibbonBuilder.AddPushButton<HangerConfigurationCommand>(hangerPanel, StateCodes.GetConstant(52064) != 0, StateCodes.GetConstant(52068) != 0, StaticHolder89.Invoke());
            RibbonBuilder.AddPushButton<DuctBankSettingsCommand>(hangerPanel, StateCodes.GetConstant(52072) != 0, StateCodes.GetConstant(52076) != 0, StaticHolder89.Invoke());

            var pointPanel = RibbonBuilder.CreatePanel(application, productTabName, StateHolder075.Invoke());
            RibbonBuilder.AddPushButtons<PlacePointCommand, ToolCommand7>(pointPanel, StateCodes.GetConstant(52080) != 0, StateCodes.GetConstant(52084) != 0);
            SingletonHolder0157.HideTitle(pointPanel);
            RibbonBuilder.AddPushButton<ToolCommand8>(pointPanel, StateCodes.GetConstant(52088) != 0, StateCodes.GetConstant(52092) != 0, StaticHolder89.Invoke());

            var parameterPanel = RibbonBuilder.CreatePanel(application, productTabName, InstanceHolder0423.Invoke());
            // All three group slots are filled here, so the flag moves past the position that
            // holds null in the two-group stacks.
            RibbonBuilder.AddStackedItems(parameterPanel,
                new CommandBase2[] { new ParameterPushCommand3() },
                new CommandBase2[] { new HideElementsCommand() },
                new CommandBase2[] { new ToolCommand9(), new ViewCheckCommand() },
                StateCodes.GetConstant(52124) != 0);
            RibbonBuilder.AddPushButtons<ParameterPushCommand4, SystemColorCommand>(parameterPanel, StateCodes.GetConstant(52128) != 0, StateCodes.GetConstant(52132) != 0);
            RibbonBuilder.AddPushButtons<ParameterPushCommand5, ParameterPushCommand2>(parameterPanel, StateCodes.GetConstant(52136) != 0, StateCodes.GetConstant(52140) != 0);
            RibbonBuilder.AddPushButtons<ExportCommand, SelectElementsCommand>(parameterPanel, StateCodes.GetConstant(52144) != 0, StateCodes.GetConstant(52148) != 0);
            RibbonBuilder.AddPushButton<ParameterPushCommand>(parameterPanel, StateCodes.GetConstant(52152) != 0, StateCodes.GetConstant(52156) != 0, StreamHolder2.CachedStream);
            SingletonHolder0157.HideTitle(parameterPanel);
            RibbonBuilder.AddPushButton<ToolCommand10>(parameterPanel, StateCodes.GetConstant(52160) != 0, StateCodes.GetConstant(52164) != 0, StaticHolder89.Invoke());

            var routingPanel = RibbonBuilder.CreatePanel(application, productTabName, InstanceHolder17.Invoke());
            RibbonBuilder.AddPushButtons<ToolCommand11, ToolCommand12>(routingPanel, StateCodes.GetConstant(52168) != 0, StateCodes.GetConstant(52172) != 0);
            RibbonBuilder.AddStackedItems(routingPanel,
                new CommandBase2[] { new ToolCommand13() },
                new CommandBase2[] { new ToolCommand14(), new ToolCommand15() },
                null, StateCodes.GetConstant(52196) != 0);
            RibbonBuilder.AddStackedItems(routingPanel,
                new CommandBase2[] { new ToolCommand16() },
                new CommandBase2[] { new ToolCommand17(), new ToolCommand18() },
                null, StateCodes.GetConstant(52220) != 0);
            // This first group holds two commands, ConduitRouter and ConduitRouterButton, unlike
            // the single-command first groups elsewhere. BendFamilyCommand follows alone in the
            // second group.
            RibbonBuilder.AddStackedItems(routingPanel,
                new CommandBase2[] { new ConduitRouter(), new ConduitRouterButton() },
                new CommandBase2[] { new BendFamilyCommand() },
                null, StateCodes.GetConstant(52244) != 0);
            SingletonHolder0157.HideTitle(routingPanel);
            RibbonBuilder.AddPushButton<BendFamilyCommand2>(routingPanel, StateCodes.GetConstant(52248) != 0, StateCodes.GetConstant(52252) != 0, StaticHolder89.Invoke());

            // This panel has no HideTitle call and no trailing StaticHolder89 button.
            // ClearanceSettingsCommand sits inside the stack instead.
            var clearancePanel = RibbonBuilder.CreatePanel(application, productTabName, StaticHolder83.Invoke());
            RibbonBuilder.AddPushButton<ClearanceCommand>(clearancePanel, StateCodes.GetConstant(52256) != 0, StateCodes.GetConstant(52260) != 0, StreamHolder2.CachedStream);
            RibbonBuilder.AddStackedItems(clearancePanel,
                new CommandBase2[] { new ClearanceSettingsCommand() },
                new CommandBase2[] { new ContinuousClearanceCommand(), new ClearanceCommand2(), new ClearanceHelpCommand() },
                null, StateCodes.GetConstant(52288) != 0);

            // Like the clearance panel, the tools panel ends without a HideTitle call.
            var toolsPanel = RibbonBuilder.CreatePanel(application, productTabName, StaticHolder1302.Invoke());
            RibbonBuilder.AddPushButtons<ToolCommand19, ToolCommand20>(toolsPanel, StateCodes.GetConstant(52292) != 0, StateCodes.GetConstant(52296) != 0);
            RibbonBuilder.AddPushButtons<ToolCommand21, ToolCommand22>(toolsPanel, StateCodes.GetConstant(52300) != 0, StateCodes.GetConstant(52304) != 0);
            RibbonBuilder.AddPushButton<ToolCommand23>(toolsPanel, StateCodes.GetConstant(52308) != 0, StateCodes.GetConstant(52312) != 0, StreamHolder2.CachedStream);

            var modifyToolsPanel = RibbonBuilder.CreatePanel(application, productTabName, PanelNameProvider2.Invoke());
            RibbonBuilder.AddStackedItems(modifyToolsPanel,
                new CommandBase2[] { new ToolCommand24() },
                new CommandBase2[] { new ToolCommand25(), new RibbonButtonApplication() },
                null, StateCodes.GetConstant(52336) != 0);
            RibbonBuilder.AddPushButtons<MultiTrimCommand, ConnectorSelectionCommand4>(modifyToolsPanel, StateCodes.GetConstant(52340) != 0, StateCodes.GetConstant(52344) != 0);
            RibbonBuilder.AddPushButtons<ConnectorSelectionCommand3, ConnectorSelectionCommand2>(modifyToolsPanel, StateCodes.GetConstant(52348) != 0, StateCodes.GetConstant(52352) != 0);
            RibbonBuilder.AddStackedItems(modifyToolsPanel,
                new CommandBase2[] { new RunAlignmentCommand() },
                new CommandBase2[] { new ToolCommand26(), new ToolCommand27() },
                null, StateCodes.GetConstant(52376) != 0);
            RibbonBuilder.AddStackedItems(modifyToolsPanel,
                new CommandBase2[] { new ConnectorSelectionCommand() },
                new CommandBase2[] { new OffsetCommand(), new SortedElementCommand() },
                null, StateCodes.GetConstant(52400) != 0);
            RibbonBuilder.AddPushButtons<ElementCountCommand, ToolCommand28>(modifyToolsPanel, StateCodes.GetConstant(52404) != 0, StateCodes.GetConstant(52408) != 0);
            // InstanceHolder10515.Execute acts on the panel at this exact point between button
            // groups. Because items are placed in order, moving this call shifts where its effect
            // falls among the neighbouring buttons.
            InstanceHolder10515.Execute(modifyToolsPanel);
            RibbonBuilder.AddPushButtons<PlaneFacePickCommand, PostCommandButton>(modifyToolsPanel, StateCodes.GetConstant(52412) != 0, StateCodes.GetConstant(52416) != 0);
            // The three-type overload still takes only two flags.
            RibbonBuilder.AddPushButtons<ToolCommand29, ToolCommand30, ToolCommand31>(modifyToolsPanel, StateCodes.GetConstant(52420) != 0, StateCodes.GetConstant(52424) != 0);
            RibbonBuilder.AddStackedItems(modifyToolsPanel,
                new CommandBase2[] { new AssignLevelCommand() },
                new CommandBase2[] { new SpoolCommand(), new ToolCommand32() },
                null, StateCodes.GetConstant(52448) != 0);

            var utilitiesPanel = RibbonBuilder.CreatePanel(application, productTabName, PanelNameProvider3.Invoke());
            // AddStackedItems returns the created items, and one of them, picked by the index from
            // StateCodes.GetConstant(52480), goes to ConfigureItem. An index outside the returned
            // collection throws, so changing this stack's group sizes can call for a different
            // index.
            RibbonBuilder.ConfigureItem(RibbonBuilder.AddStackedItems(utilitiesPanel,
                new CommandBase2[] { new SystemFamilyPlacementCommand() },
                new CommandBase2[] { new ToolCommand33(), new ToolCommand34(), new BatchSaveCommand() },
                null, StateCodes.GetConstant(52476) != 0)[StateCodes.GetConstant(52480)]);
            RibbonBuilder.AddPushButtons<WorksetManagerCommand, ToolCommand35>(utilitiesPanel, StateCodes.GetConstant(52484) != 0, StateCodes.GetConstant(52488) != 0);
            RibbonBuilder.AddPushButtons<ToolCommand36, ToolCommand37>(utilitiesPanel, StateCodes.GetConstant(52492) != 0, StateCodes.GetConstant(52496) != 0);
            InstanceHolder10515.Execute(utilitiesPanel);
            // The result is kept in a variable because two of its items are configured at
            // different points. One is configured right after the stack, and the other only after
            // further buttons and another InstanceHolder10515 call have been added.
            var parameterItems = RibbonBuilder.AddStackedItems(utilitiesPanel,
                new CommandBase2[] { new ParameterSyncCommand() },
                new CommandBase2[] { new ToolCommand38(), new ColorizeParametersCommand(), new ViewCleanupCommand() },
                null, StateCodes.GetConstant(52524) != 0);
            RibbonBuilder.ConfigureItem(parameterItems[StateCodes.GetConstant(52528)]);
            RibbonBuilder.AddPushButtons<MacroExecutionCommand, RenumberUpdaterId>(utilitiesPanel, StateCodes.GetConstant(52532) != 0, StateCodes.GetConstant(52536) != 0);
            InstanceHolder10515.Execute(utilitiesPanel);
            RibbonBuilder.AddPushButtons<ToolCommand39, ToolCommand40>(utilitiesPanel, StateCodes.GetConstant(52540) != 0, StateCodes.GetConstant(52544) != 0);
            RibbonBuilder.ConfigureItem(parameterItems[StateCodes.GetConstant(52548)]);
            RibbonBuilder.ConfigureItem(RibbonBuilder.AddStackedItems(utilitiesPanel,
                new CommandBase2[] { new ToolCommand41() },
                new CommandBase2[] { new ShowSelectionFilterCommand(), new ToolCommand42() },
                null, StateCodes.GetConstant(52572) != 0)[StateCodes.GetConstant(52576)]);
            RibbonBuilder.AddPushButtons<ToolCommand43, ToolCommand44>(utilitiesPanel, StateCodes.GetConstant(52580) != 0, StateCodes.GetConstant(52584) != 0);
            RibbonBuilder.AddPushButton<ToolCommand45>(utilitiesPanel, StateCodes.GetConstant(52588) != 0, StateCodes.GetConstant(52592) != 0, StreamHolder2.CachedStream);
            SingletonHolder0157.HideTitle(utilitiesPanel);
            // StaticHolder0587.Execute receives ready-made button data rather than command types.
            // Each command builds its own data through CreateButtonData, taking either
            // StaticHolder89.Invoke() or StreamHolder2.CachedStream. This RenumberCommand is a
            // separate instance from the one in the settings split button.
            StaticHolder0587.Execute(utilitiesPanel, new RenumberCommand().CreateButtonData(StaticHolder89.Invoke()), new ActionTarget().CreateButtonData(StreamHolder2.CachedStream));
            StaticHolder0587.Execute(utilitiesPanel, new ViewPickerCommand().CreateButtonData(StreamHolder2.CachedStream), new ToolCommand46().CreateButtonData(StreamHolder2.CachedStream));

            // The panel is created and handed straight to Holder0963.Invoke, so whatever it
            // contains is decided there, not in this method.
            Holder0963.Invoke(RibbonBuilder.CreatePanel(application, productTabName, InstanceHolder0252.Invoke()));

            var settingsPanel = RibbonBuilder.CreatePanel(application, productTabName, InstanceHolder1182.Invoke());
            // AddSplitButton returns a pair, and the title comes from ResourceStrings rather than
            // from a panel-name provider. Here Item1 is handed to the object from
            // QuayConduit.Invoke() through Attach, while for the settings split button below it is
            // Item2 that gets registered.
            var quaySplitButton = RibbonBuilder.AddSplitButton(settingsPanel, ResourceStrings.GetString(237045), StateCodes.GetConstant(52596) != 0, new CommandBase2[]
            {
                new ToolCommand47()
            });
            QuayConduit.Invoke().Attach(quaySplitButton.Item1);
            RibbonBuilder.AddPushButtons<ToolCommand48, ToolCommand49>(settingsPanel, StateCodes.GetConstant(52608) != 0, StateCodes.GetConstant(52612) != 0);
            RibbonBuilder.AddPushButtons<ToolCommand50, ToolCommand51>(settingsPanel, StateCodes.GetConstant(52616) != 0, StateCodes.GetConstant(52620) != 0);
            // Gathers 18 configuration commands into one split button. Several of them also appear
            // individually on the panels above, but new instances are made here, so adding a
            // configuration command to a panel does not add it to this list.
            var settingsSplitButton = RibbonBuilder.AddSplitButton(settingsPanel, ResourceStrings.GetString(237064), StateCodes.GetConstant(52624) != 0, new CommandBase2[]
            {
                new TypeHandleTarget(),
                new SystemFamilyConfigurationCommand(),
                new BendFamilyCommand2(),
                new HangerConfigurationCommand(),
                new DuctBankSettingsCommand(),
                new SleevesConfigurationCommand(),
                new SpoolingConfigurationCommand(),
                new ToolCommand10(),
                new LocationConfigurationCommand(),
                new RenumberCommand(),
                new ToolCommand8(),
                new ToolCommand27(),
                new ToolCommand52(),
                new ProjectParametersCommand(),
                new ValidationTarget(),
                new DialogCallbacks(),
                new DialogCommand(),
                new ExportSettings()
            });
            // RegisterButtons receives Item2 of the split button result, so this call must stay
            // after AddSplitButton.
            ServiceLocator.Resolve<alleBex.Core.Revit.Settings.SettingsLauncherControl>().RegisterButtons(settingsSplitButton.Item2);
            SingletonHolder0157.HideTitle(settingsPanel);
            RibbonBuilder.AddPushButton<ToolCommand53>(settingsPanel, StateCodes.GetConstant(52704) != 0, StateCodes.GetConstant(52708) != 0, StreamHolder2.CachedStream);
        }

        /// <summary>
        /// Fills the given panel with a subset of the main ribbon's commands, all created as new
        /// instances, so these buttons share no command objects with BuildRibbon. The flags use
        /// their own StateCodes keys and can therefore differ from those of the matching buttons
        /// above. ConnectorSelectionCommand4 leads a stack here, whereas BuildRibbon pairs it with
        /// MultiTrimCommand.
        /// </summary>
        protected override void BuildModifyPanel(RibbonPanel modifyPanel)
        {
            RibbonBuilder.AddStackedItems(modifyPanel,
                new CommandBase2[] { new ToolCommand1() },
                new CommandBase2[] { new ParameterMatchCommand(), new ToolCommand2() },
                null, StateCodes.GetConstant(52732) != 0);
            RibbonBuilder.AddStackedItems(modifyPanel,
                new CommandBase2[] { new ToolCommand3() },
                new CommandBase2[] { new SheetIndexCommand(), new ElementNameCommand() },
                null, StateCodes.GetConstant(52756) != 0);
            RibbonBuilder.AddStackedItems(modifyPanel,
                new CommandBase2[] { new ConnectorSelectionCommand4() },
                new CommandBase2[] { new ToolCommand25(), new RibbonButtonApplication() },
                null, StateCodes.GetConstant(52780) != 0);
            RibbonBuilder.AddPushButtons<ToolCommand29, ToolCommand30, ToolCommand31>(modifyPanel, StateCodes.GetConstant(52784) != 0, StateCodes.GetConstant(52788) != 0);
            RibbonBuilder.AddStackedItems(modifyPanel,
                new CommandBase2[] { new AssignLevelCommand() },
                new CommandBase2[] { new SpoolCommand(), new ToolCommand32() },
                null, StateCodes.GetConstant(52812) != 0);
            RibbonBuilder.AddPushButtons<SystemColorCommand, ParameterPushCommand2>(modifyPanel, StateCodes.GetConstant(52816) != 0, StateCodes.GetConstant(52820) != 0);
            RibbonBuilder.AddPushButtons<ExportCommand, SelectElementsCommand>(modifyPanel, StateCodes.GetConstant(52824) != 0, StateCodes.GetConstant(52828) != 0);
            RibbonBuilder.AddStackedItems(modifyPanel,
                new CommandBase2[] { new ClearanceSettingsCommand() },
                new CommandBase2[] { new ContinuousClearanceCommand(), new ClearanceCommand2(), new ClearanceHelpCommand() },
                null, StateCodes.GetConstant(52856) != 0);
        }

        /// <summary>
        /// The loaded data is not returned directly. It is passed to StaticHolder90.Invoke, and the
        /// method returns whatever RampDeck.Invoke() yields afterwards.
        /// Load&lt;GlobalUserSettingsData&gt; picks the concrete type, while the return is typed as
        /// the base.
        /// </summary>
        private protected override GlobalUserSettingsDataBase LoadUserSettingsData()
        {
            StaticHolder90.Invoke(GlobalUserSettingsDataBase.Load<GlobalUserSettingsData>());
            return RampDeck.Invoke();
        }

        /// <summary>
        /// Writes the value from RampDeck.Invoke(), the same source that LoadUserSettingsData
        /// returns, so what gets saved is whatever that call yields at save time.
        /// </summary>
        private protected override void SaveUserSettingsData()
        {
            GlobalUserSettingsDataBase.Save<GlobalUserSettingsData>(RampDeck.Invoke());
        }

        #endregion Methods

        /// <summary>
        /// Sealed and marked Serializable. Most members are one-line bridges from core base types
        /// to electrical data types. Where a Load and an Edit use the same JsonDeserializer type
        /// they form a pair: Load returns the data typed as the core base class, and Edit returns a
        /// DialogResult. The fields are static and are therefore shared by every instance.
        /// </summary>
        [Serializable]
        internal sealed class ConfigurationFactory
        {
            /// <summary>
            /// This field is public and mutable. GetHangerProfileFactory fills it on first use, but
            /// a value assigned earlier by other code is kept, because the method only sets it
            /// while it is null.
            /// </summary>
            public static Func<alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase> profileFactory;
            /// <summary>
            /// Set once during type initialization from IotaHolder.Invoke().
            /// GetHangerProfileFactory binds its delegate to this instance, not to the one it is
            /// called on.
            /// </summary>
            public static readonly ConfigurationFactory Instance = IotaHolder.Invoke();

            public ConfigurationFactory()
            {
            }

            /// <summary>
            /// Reads the title from SingletonHolderThree5.Invoke() on each call; nothing is cached
            /// here.
            /// </summary>
            internal string GetTitle() => SingletonHolderThree5.Invoke();

            /// <summary>
            /// Names the concrete electrical HangerFamiliesConfigurationData for both Load and
            /// Edit, while the Load result is typed as the core base class.
            /// </summary>
            internal alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase GetHangerFamiliesConfiguration(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Load<alleBex.Electrical.Revit.HangerPlacement.HangerFamiliesConfigurationData>(activeDocument);

            internal System.Windows.Forms.DialogResult ShowHangerFamiliesForm(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Edit<alleBex.Electrical.Revit.HangerPlacement.HangerFamiliesConfigurationData>(activeDocument);

            internal Func<alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase> GetHangerProfileFactory(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile)
            {
                // The first call stores a delegate to Instance.CreateHangerProfile, and later
                // calls return that same delegate. Each invocation of the delegate still builds a
                // new HangerFamiliesConfigurationProfile.
                return profileFactory ?? (profileFactory = Instance.CreateHangerProfile);
            }

            internal alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase CreateHangerProfile() => new HangerFamiliesConfigurationProfile();

            /// <summary>
            /// Loads the electrical project parameters data for the document and converts it to the
            /// core ProjectParameterData array through StaticHolder0492.Execute.
            /// </summary>
            internal alleBex.Core.Revit.Settings.ProjectParameterData[] GetProjectParameters(Autodesk.Revit.DB.Document activeDocument) => StaticHolder0492.Execute(JsonDeserializer.Load<alleBex.Electrical.Revit.Settings.ElectricalProjectParametersConfigurationData>(activeDocument));

            /// <summary>
            /// Returns a new ToolCommand1 on each call. CreateSpoolingProfile does the same, so the
            /// two profiles are separate instances of one type, the same type placed on the run
            /// panel.
            /// </summary>
            internal SpoolCommandBase CreateRunProfile() => new ToolCommand1();

            /// <summary>
            /// Follows the same Load and Edit pairing as the hanger members, this time for
            /// RunAlignmentConfigurationData.
            /// </summary>
            internal alleBex.Core.Revit.RunAlignment.RunAlignmentConfigurationDataBase GetRunAlignmentConfiguration(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Load<alleBex.Electrical.Revit.RunAlignment.RunAlignmentConfigurationData>(activeDocument);

            internal System.Windows.Forms.DialogResult ShowRunAlignmentForm(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Edit<alleBex.Electrical.Revit.RunAlignment.RunAlignmentConfigurationData>(activeDocument);

            internal alleBex.Core.Revit.Settings.SelectionConfigurationDataBase GetSelectionConfiguration(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Load<alleBex.Electrical.Revit.Settings.SelectionConfigurationData>(activeDocument);

            /// <summary>
            /// Unlike GetSelectionConfiguration, this takes no document and reads from
            /// DefaultSelectionProvider.
            /// </summary>
            internal alleBex.Core.Revit.Settings.SelectionConfigurationDataBase GetDefaultSelectionConfiguration() => DefaultSelectionProvider.Invoke();

            internal System.Windows.Forms.DialogResult ShowSelectionForm(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Edit<alleBex.Electrical.Revit.Settings.SelectionConfigurationData>(activeDocument);

            internal ValidatableForm CreateValidatableForm() => SingletonHolderFour3.Invoke();

            internal string[] GetExcludedNames(Autodesk.Revit.DB.Document activeDocument) => null;

            internal object GetSettingsObject() => StartupToken.Invoke();

            /// <summary>
            /// These three spooling members read ActiveDocumentContext.ActiveDocument instead of
            /// taking a document, so their result follows whichever document is active when they
            /// are called.
            /// </summary>
            internal System.Windows.Forms.DialogResult ShowSpoolingForm() => SpoolingConfigurationCommand.ShowConfiguration(ActiveDocumentContext.ActiveDocument);

            /// <summary>
            /// IsSpoolingConfigured and GetSpoolingName each load the configuration anew, so
            /// calling both loads it twice.
            /// </summary>
            internal bool IsSpoolingConfigured() => InstanceHolder113.Execute(JsonDeserializer.Load<alleBex.Electrical.Revit.Spooling.SpoolingConfigurationData>(ActiveDocumentContext.ActiveDocument));

            internal string GetSpoolingName() => SingletonHolder11512.Execute(JsonDeserializer.Load<alleBex.Electrical.Revit.Spooling.SpoolingConfigurationData>(ActiveDocumentContext.ActiveDocument));

            internal SpoolCommandBase CreateSpoolingProfile() => new ToolCommand1();

            /// <summary>
            /// Takes an explicit document, so it can read a document other than the active one used
            /// by the members above.
            /// </summary>
            internal alleBex.Core.Revit.Spooling.SpoolingConfigurationDataBase GetSpoolingConfiguration(Autodesk.Revit.DB.Document activeDocument) => JsonDeserializer.Load<alleBex.Electrical.Revit.Spooling.SpoolingConfigurationData>(activeDocument);

            /// <summary>
            /// Returns an ElectricalSpoolWriter built from the three arguments, typed as
            /// SpoolWriter.
            /// </summary>
            internal SpoolWriter CreateLookup(Autodesk.Revit.DB.Document activeDocument, string description, string version) => new ElectricalSpoolWriter(activeDocument, description, version);

            /// <summary>
            /// Returns the form's six tab pages in a fixed order: conduit, cable tray, busway, MC
            /// cable, flex, pathway. The array holds the form's own page objects.
            /// </summary>
            internal DevExpress.XtraTab.XtraTabPage[] GetConfigurationTabPages(alleBex.Core.Revit.SystemFamilies.Forms.SystemFamilyConfigurationForm systemFamilyConfigurationForm) => new DevExpress.XtraTab.XtraTabPage[]
            {
                systemFamilyConfigurationForm.ConduitTabPage,
                systemFamilyConfigurationForm.CableTrayTabPage,
                systemFamilyConfigurationForm.BuswayTabPage,
                systemFamilyConfigurationForm.MCCableTabPage,
                systemFamilyConfigurationForm.FlexTabPage,
                systemFamilyConfigurationForm.PathwayTabPage,
            };

            /// <summary>
            /// Pairs each placement tab page with a new PlaceTypeData object on every call. The
            /// order differs from GetConfigurationTabPages, with MC cable before busway. It is the
            /// pairing, not the position, that ties a page to its data: MCCableTabPage takes
            /// PlaceTypeDataFour and BuswayTabPage takes PlaceTypeDataThree.
            /// </summary>
            internal (DevExpress.XtraTab.XtraTabPage, alleBex.Core.Revit.SystemFamilies.Forms.PlaceSystemFamilyTypeDataBase)[] GetPlacementTabPages(alleBex.Core.Revit.SystemFamilies.Forms.SystemFamilyPlacementForm systemFamilyConfigurationForm) => new (DevExpress.XtraTab.XtraTabPage, alleBex.Core.Revit.SystemFamilies.Forms.PlaceSystemFamilyTypeDataBase)[]
            {
                (systemFamilyConfigurationForm.ConduitTabPage, new PlaceTypeDataOne()),
                (systemFamilyConfigurationForm.CableTrayTabPage, new PlaceTypeDataTwo()),
                (systemFamilyConfigurationForm.MCCableTabPage, new PlaceTypeDataFour()),
                (systemFamilyConfigurationForm.BuswayTabPage, new PlaceTypeDataThree()),
                (systemFamilyConfigurationForm.FlexTabPage, new PlaceTypeDataFive()),
                (systemFamilyConfigurationForm.PathwayTabPage, new PlaceTypeDataSix()),
            };

            /// <summary>
            /// Returns null rather than an empty sequence when the element is not a family instance
            /// or no processor matches it, so callers must check for null before enumerating.
            /// </summary>
            internal IEnumerable<ValueTuple<Autodesk.Revit.DB.Connector, double>> GetConnectorLengths(Autodesk.Revit.DB.Element element, IEnumerable<Autodesk.Revit.DB.Connector> connectors)
            {
                var familyInstance = FamilyInstanceCastHelper.AsFamilyInstance(element);
                // The || short-circuits, so TryFindProcessor is not called for a null family
                // instance, and lengthCalculator is used only when it returned true.
                if (familyInstance == null || !BendFamilyProcessor.TryFindProcessor(familyInstance, out var lengthCalculator))
                {
                    return null;
                }

                // Select checks its source immediately, so a null connectors throws
                // ArgumentNullException at this call. The lengths themselves are computed lazily,
                // each time the result is enumerated. For example, with two connectors where only
                // the first is the start, the result is (first, start length) then (second, end
                // length).
                return connectors.Select(connector => (connector, lengthCalculator.IsStartConnector(connector)
                    ? lengthCalculator.GetStartLength(familyInstance)
                    : lengthCalculator.GetEndLength(familyInstance)));
            }
        }

        /// <summary>
        /// Every value is a compile-time constant built from a prefix. For example, CategoryIdKey
        /// is "alleBex_CategoryId". Changing Prefix changes every key that uses it.
        /// </summary>
        internal struct ParameterNames
        {
            /// <summary>
            /// These values are const, so the compiler copies them into every assembly that reads
            /// them; changing one means rebuilding those assemblies too.
            /// </summary>
            public const string Prefix = "alleBex_";
            public const string CategoryIdKey = Prefix + "CategoryId";
            public const string ConfigurationIdKey = Prefix + "ConfigurationId";
            public const string DescriptionKey = Prefix + "Description";
            public const string DescriptionTwoKey = Prefix + "DescriptionTwo";
            public const string LengthKey = Prefix + "Length";
            public const string SpoolStatusKey = Prefix + "SpoolStatus";
            public const string SubCategoryIdKey = Prefix + "SubCategoryId";
            /// <summary>
            /// The stored string is "alleBex_UnitofMeasure" with a lowercase "of". A parameter
            /// lookup has to match the value, not the constant's name.
            /// </summary>
            public const string UnitOfMeasureKey = Prefix + "UnitofMeasure";
            /// <summary>
            /// The conduit-run keys build on this separate prefix instead of Prefix, so changing
            /// Prefix leaves them untouched. For example, ConduitRunEstimatedLength is
            /// "eE_ConduitRun_Estimated_Length".
            /// </summary>
            public const string ConduitRunPrefix = "eE_ConduitRun_";
            public const string ConduitRunId = ConduitRunPrefix + "Id";
            public const string ConduitRunStart = ConduitRunPrefix + "Start";
            public const string ConduitRunStartId = ConduitRunPrefix + "StartId";
            public const string ConduitRunOwnerId = ConduitRunPrefix + "OwnerId";
            public const string ConduitRunFinish = ConduitRunPrefix + "Finish";
            public const string ConduitRunFinishId = ConduitRunPrefix + "FinishId";
            public const string ConduitRunSystem = ConduitRunPrefix + "System";
            public const string ConduitRunParallelQty = ConduitRunPrefix + "ParallelQty";
            public const string ConduitRunSegmentId = ConduitRunPrefix + "SegmentId";
            public const string ConduitRunSegmentLength = ConduitRunPrefix + "SegmentLength";
            public const string ConduitRunLength = ConduitRunPrefix + "Length";
            public const string ConduitRunSegmentAngle = ConduitRunPrefix + "SegmentAngle";
            public const string ConduitRunAngle = ConduitRunPrefix + "Angle";
            public const string ConduitRunSize = ConduitRunPrefix + "Size";
            public const string ConduitRunWireFill = ConduitRunPrefix + "WireFill";
            public const string ConduitRunType = ConduitRunPrefix + "Type";
            /// <summary>
            /// The estimated, installed and calculated length keys have an underscore inside the
            /// suffix, unlike the camel-cased ones such as "eE_ConduitRun_SegmentLength".
            /// </summary>
            public const string ConduitRunEstimatedLength = ConduitRunPrefix + "Estimated_Length";
            public const string ConduitRunInstalledLength = ConduitRunPrefix + "Installed_Length";
            public const string ConduitRunLengthCalc = ConduitRunPrefix + "Length_Calc";
            public const string ConduitRunWireLength = ConduitRunPrefix + "WireLength";
            public const string ConduitRunNotes = ConduitRunPrefix + "Notes";
            public const string ConduitRunFeed = ConduitRunPrefix + "Feed";
            public const string ConduitRunWireId = ConduitRunPrefix + "WireId";
            public const string ConduitRunCircuit = ConduitRunPrefix + "Circuit";
            public const string ConduitRunMaterial = ConduitRunPrefix + "Material";
            public const string ConduitRunStatus = ConduitRunPrefix + "Status";
            public const string ConduitRunParallelId = ConduitRunPrefix + "ParallelId";
        }
    }
}

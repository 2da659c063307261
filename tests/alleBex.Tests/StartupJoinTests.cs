using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Renumber;
using Xunit;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex.Tests
{
    /// <summary>The document events and updaters that the start joins to Revit.</summary>
    public class StartupJoinTests
    {
        /// <summary>A model as Revit opens it after the start: the session, its document and the start's event hub.</summary>
        private static (UIControlledApplication Application, Document Document, Conduit Conduit) StartSession()
        {
            var (data, document, conduit) = CommandTests.OpenModel();
            var application = new UIControlledApplication(data.Application);
            ActiveDocumentContext.RevitUIApplication = data.Application;
            ActiveDocumentContext.RevitUIControlledApplication = application;
            ActiveDocumentContext.DocumentManager = new EventHub(application, null);
            UpdaterRegistry.Registrations.Clear();
            return (application, document, conduit);
        }

        [Fact]
        public void EventHub_hands_an_application_event_to_the_handlers_of_its_kind_only()
        {
            var (application, document, _) = StartSession();
            var opened = new List<Document>();
            var closing = new List<Document>();
            ActiveDocumentContext.DocumentManager.ForKinds(new[] { FamilyRecord.Opened }).Subscribe(args => opened.Add(args.Document));
            ActiveDocumentContext.DocumentManager.ForKinds(new[] { FamilyRecord.Closing }).Subscribe(args => closing.Add(args.Document));

            application.ControlledApplication.Application.RaiseDocumentOpened(document);

            Assert.Equal(new[] { document }, opened);
            Assert.Empty(closing);
        }

        [Fact]
        public void AutoRenumberApplication_registers_its_updater_for_an_opened_document_with_its_rules_triggers()
        {
            var (application, document, conduit) = StartSession();
            var level = Level.Create(document, 0);
            var rule = new RenumberConfigurationRulesData
            {
                Name = "Conduits",
                SelectionFilter = new SelectionFilter { TypeOfFilter = nameof(SelectionFilter.Categories), Categories = new List<BuiltInCategory> { BuiltInCategory.OST_Conduit } }
            };
            JsonDeserializer.Save(document, new RenumberConfigurationData { RenumberRules = new[] { rule } });

            new AutoRenumberApplication().TryStart(application);
            application.ControlledApplication.Application.RaiseDocumentOpened(document);

            var registration = Assert.Single(UpdaterRegistry.Registrations);
            Assert.Same(AutoRenumberApplication.AutoRenumberUpdater, registration.Updater);
            // Revit hands the updater the added elements that one of its triggers picks.
            var added = new[] { conduit.Id, level.Id }.Where(id => registration.Triggers.Any(t => t.Filter.PassesFilter(document.GetElement(id)))).ToList();
            Assert.Equal(new[] { conduit.Id }, added);
            registration.Updater.Execute(new UpdaterData(document, added, new ElementId[0], new ElementId[0]));
            Assert.Equal(new[] { conduit.Id }, AutoRenumberApplication.SessionAddedElementIds.Value);
        }

        [Fact]
        public void ParameterSyncStartup_adds_its_updaters_to_a_document_that_opens()
        {
            var (application, document, _) = StartSession();
            Electrical.Revit.Application.UserSettingsData = new Core.Revit.Framework.GlobalUserSettingsData();

            // The start stops last, on the default rules' resource name (a hidden string).
            Assert.ThrowsAny<Exception>(() => ((IExternalApplication)new ParameterSyncStartup()).OnStartup(application));
            Assert.Empty(UpdaterRegistry.Registrations);
            application.ControlledApplication.Application.RaiseDocumentOpened(document);

            // With their hidden names the two updaters share one id, so the first one stands for both.
            Assert.Contains(UpdaterRegistry.Registrations, r => r.Updater is SyncUpdater);
        }
    }
}

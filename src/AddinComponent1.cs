using Autodesk.Revit.UI;
using alleBex.Electrical.Revit;

namespace alleBex
{
    /// <summary>
    /// Hands the add-in's configuration factory to the commands that read their configuration,
    /// forms and tab pages through settable hooks.
    /// </summary>
    internal sealed class AddinComponent1 : IAddinLifecycle
    {
        public bool TryStart(UIControlledApplication application)
        {
            Application.ConfigurationFactory factory = Application.ConfigurationFactory.Instance;
            SystemFamilyPlacementCommand.GetSystemFamilyTypePlacements = factory.GetPlacementTabPages;
            SystemFamilyConfigurationCommand.GetSystemTypeApplicableTabs = factory.GetConfigurationTabPages;
            RunAlignmentCommand.GetRunAlignmentConfigurationData = factory.GetRunAlignmentConfiguration;
            RunAlignmentCommand.OpenRunAlignmentConfiguration = factory.ShowRunAlignmentForm;
            SpoolCommand.GetGenerateSpoolCommand = factory.CreateSpoolingProfile;
            DialogCommand.GetNewDialog = factory.CreateValidatableForm;
            return true;
        }

        public void Stop(UIControlledApplication application)
        {
        }
    }
}

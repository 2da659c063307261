using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Builds a <see cref="SyncUpdater"/> step by step.
    /// </summary>
    internal sealed class SyncUpdaterBuilder
    {
        private string name;
        private string description;
        private ChangePriority priority;
        private bool isOptional;
        private string additionalInformation;

        public SyncUpdaterBuilder Named(string updaterName)
        {
            name = updaterName;
            return this;
        }

        public SyncUpdaterBuilder WithDescription(string text)
        {
            description = text;
            return this;
        }

        public SyncUpdaterBuilder WithPriority(ChangePriority changePriority)
        {
            priority = changePriority;
            return this;
        }

        public SyncUpdaterBuilder WithAdditionalInformation(bool optional, string information)
        {
            isOptional = optional;
            additionalInformation = information;
            return this;
        }

        public SyncUpdater Build() => new SyncUpdater(name, description, priority, isOptional, additionalInformation);
    }
}

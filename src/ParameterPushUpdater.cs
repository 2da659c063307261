using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An updater that hands each change it is triggered by to its handlers.
    /// </summary>
    internal sealed class ParameterPushUpdater : IUpdater
    {
        private readonly UpdaterId id;
        private readonly string name;
        private readonly ChangePriority priority;

        public ParameterPushUpdater(UpdaterId id, string name, ChangePriority priority, IReadOnlyList<ArrayItem> triggers, bool isOptional)
        {
            this.id = id;
            this.name = name;
            this.priority = priority;
            Triggers = triggers;
            IsOptional = isOptional;
        }

        /// <summary>
        /// The elements and changes the updater is to be triggered by.
        /// </summary>
        internal IReadOnlyList<ArrayItem> Triggers { get; }

        internal bool IsOptional { get; }

        public event EventHandler<UpdaterData> Executed;

        /// <summary>
        /// The same event as <see cref="Executed"/>.
        /// </summary>
        public event EventHandler<UpdaterData> Updating
        {
            add => Executed += value;
            remove => Executed -= value;
        }

        /// <summary>
        /// The same event as <see cref="Executed"/>.
        /// </summary>
        public event EventHandler<UpdaterData> UpdaterTriggered
        {
            add => Executed += value;
            remove => Executed -= value;
        }

        /// <summary>
        /// Registers the updater with its triggers.
        /// </summary>
        internal void Register()
        {
            UpdaterRegistry.RegisterUpdater(this, IsOptional);
            foreach (ArrayItem trigger in Triggers)
                UpdaterRegistry.AddTrigger(id, trigger.Filter, trigger.ChangeType);
        }

        public void Execute(UpdaterData data) => Executed?.Invoke(this, data);

        internal void Invoke(Action action) => action();

        public string GetAdditionalInformation() => name;

        public ChangePriority GetChangePriority() => priority;

        public UpdaterId GetUpdaterId() => id;

        public string GetUpdaterName() => name;
    }
}

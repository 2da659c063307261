using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Builds a <see cref="ParameterPushUpdater"/> step by step; Register also registers it with
    /// its triggers.
    /// </summary>
    internal sealed class UpdaterTriggerBuilder
    {
        private readonly List<ArrayItem> triggers = new List<ArrayItem>();
        private AddInId owner;
        private Guid updaterGuid;
        private string name;
        private ChangePriority priority;
        private bool isOptional = true;

        public UpdaterTriggerBuilder WithOwner(AddInId addInId)
        {
            owner = addInId;
            return this;
        }

        public UpdaterTriggerBuilder WithId(Guid guid)
        {
            updaterGuid = guid;
            return this;
        }

        /// <summary>
        /// Takes the updater's id from a text key: the same key always gives the same id.
        /// </summary>
        public UpdaterTriggerBuilder WithKey(string key)
        {
            using (MD5 md5 = MD5.Create())
                updaterGuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(key)));
            return this;
        }

        public UpdaterTriggerBuilder WithUpdaterId(string key) => WithKey(key);

        public UpdaterTriggerBuilder WithName(string updaterName)
        {
            name = updaterName;
            return this;
        }

        public UpdaterTriggerBuilder WithPriority(ChangePriority changePriority)
        {
            priority = changePriority;
            return this;
        }

        /// <summary>
        /// Sets whether the updater is registered as optional (it is unless this says otherwise);
        /// no file shows what the key changes, so it is not used further.
        /// </summary>
        public UpdaterTriggerBuilder WithTrigger(bool optional, string key)
        {
            isOptional = optional;
            return this;
        }

        public UpdaterTriggerBuilder AddTrigger(ArrayItem trigger)
        {
            triggers.Add(trigger);
            return this;
        }

        public UpdaterTriggerBuilder WithTriggers(IEnumerable<ArrayItem> items)
        {
            triggers.AddRange(items);
            return this;
        }

        public ParameterPushUpdater Build() =>
            new ParameterPushUpdater(new UpdaterId(owner ?? new AddInId(Guid.Empty), updaterGuid), name, priority, triggers.ToArray(), isOptional);

        /// <summary>
        /// Builds the updater and registers it with its triggers.
        /// </summary>
        public ParameterPushUpdater Register()
        {
            ParameterPushUpdater updater = Build();
            updater.Register();
            return updater;
        }
    }
}

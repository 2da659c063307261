/*
 * Holds immutable execution settings for a projection: an optional concurrency limit, a task
 * scheduler and an ordering flag. Each With method returns the same instance when the value is
 * unchanged, and otherwise a new copy built through the validating constructor.
 */
using System;
using System.Threading.Tasks;

namespace alleBex
{
    /// <summary>
    /// Options that control how a sequence projection is executed.
    /// </summary>
    internal sealed class ExecutionOptions
    {
        public static readonly ExecutionOptions Default;

        private readonly int? _maxConcurrency;
        private readonly TaskScheduler _scheduler;
        private readonly bool _preserveOrder;

        private ExecutionOptions(int? maxConcurrency, TaskScheduler scheduler, bool preserveOrder)
        {
            // A limit, when given, must be greater than the threshold constant; a null limit is
            // not checked.
            if (maxConcurrency.HasValue && maxConcurrency.Value <= StateCodes.GetConstant(89944))
                throw new ArgumentOutOfRangeException(ResourceStrings.Get(343665), maxConcurrency, ResourceStrings.Get(343694));

            _maxConcurrency = maxConcurrency;
            _scheduler = scheduler ?? throw new ArgumentNullException(ResourceStrings.Get(343777));
            _preserveOrder = preserveOrder;
        }

        static ExecutionOptions()
        {
            // Default has no concurrency limit value, takes its scheduler from StaticHolder0917,
            // and takes its ordering flag from a constant.
            Default = new ExecutionOptions(null, StaticHolder0917.GetScheduler(), StateCodes.GetConstant(89956) != 0);
        }

        public int? MaxConcurrency
        {
            get { return _maxConcurrency; }
        }

        public TaskScheduler Scheduler
        {
            get { return _scheduler; }
        }

        public bool PreserveOrder
        {
            get { return _preserveOrder; }
        }

        public ExecutionOptions WithMaxConcurrency(int? value)
        {
            if (value != MaxConcurrency)
                return new ExecutionOptions(value, Scheduler, PreserveOrder);
            return this;
        }

        public ExecutionOptions WithScheduler(TaskScheduler value)
        {
            // Compared by reference. Because Scheduler is never null, passing null always reaches
            // the constructor and throws ArgumentNullException.
            if ((object)value != (object)Scheduler)
                return new ExecutionOptions(MaxConcurrency, value, PreserveOrder);
            return this;
        }

        public ExecutionOptions WithPreserveOrder(bool value)
        {
            if (value != PreserveOrder)
                return new ExecutionOptions(MaxConcurrency, Scheduler, value);
            return this;
        }
    }
}

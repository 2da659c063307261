/*
 * Keeps one typed value in the current application domain's data under a string key, turning enums
 * into their underlying numeric type on store and back on read. Reading an empty slot that has a
 * default generator creates a value and stores it through the setter. A compiled
 * parameterless-constructor call, cached per closed type T, serves both GetOrCreate and instances
 * built with createInstance. With defaultOnNextEvent, a set may hand ResetToDefault to
 * ResetSignal.ResetCallback, and NeedsToDefault decides whether later sets hand it over again.
 */
using System;
using System.Linq.Expressions;

namespace alleBex
{
    /// <summary>
    /// Typed value stored under a key in the data of the current application domain
    /// </summary>
    /// <typeparam name="T">type of the stored value</typeparam>
    internal sealed class SessionProperty<T> : IDescribable
    {
        /// <summary>
        /// Shared by every SessionProperty&lt;T&gt; of the same T and by GetOrCreate; stays null
        /// until EnsureInstanceGenerator builds it.
        /// </summary>
        private static Func<T> _instanceGenerator;
        private readonly string _key;
        private readonly Func<T> _defaultValueGenerator;
        private readonly bool _defaultOnNextEvent;
        /// <summary>
        /// While true, the setter skips registering ResetToDefault; its value comes from
        /// StateCodes.Get results.
        /// </summary>
        private bool _needsToDefault;
        private string _description;
        private readonly Func<object, T> _getterConverter;
        private readonly Func<T, object> _setterConverter;

        public SessionProperty(string key, bool createInstance = false, bool defaultOnNextEvent = false, string description = null, Func<T> defaultValueGenerator = null)
        {
            _key = key;
            _defaultOnNextEvent = defaultOnNextEvent;
            Description = description;
            _defaultValueGenerator = defaultValueGenerator;

            Type targetType = typeof(T);
            if (targetType.IsEnum)
            {
                Type underlyingType = Enum.GetUnderlyingType(targetType);
                _getterConverter = x => (T)Enum.ToObject(targetType, x);
                // Enums are stored as their underlying type, e.g. a byte-backed member becomes a
                // boxed byte, which the getter turns back with Enum.ToObject.
                _setterConverter = x => Convert.ChangeType(x, underlyingType);
            }
            else
            {
                _getterConverter = x => (T)x;
                _setterConverter = x => x;
            }

            if (createInstance)
            {
                EnsureInstanceGenerator();
                // Replaces any defaultValueGenerator argument, so createInstance wins when both
                // are given.
                _defaultValueGenerator = InstanceGenerator;
            }
        }

        /// <summary>
        /// Gets the stored value of the key, optionally creating and storing a new instance
        /// </summary>
        public static T GetOrCreate(string key, bool createInstance = false)
        {
            object value = AppDomain.CurrentDomain.GetData(key);
            // A value of another type counts as missing and, with createInstance, is overwritten
            // by a new instance.
            if (!(value is T))
                value = null;

            if (value == null && createInstance)
            {
                EnsureInstanceGenerator();
                value = InstanceGenerator();
                AppDomain.CurrentDomain.SetData(key, value);
            }

            return (T)value;
        }

        private static Func<T> InstanceGenerator
        {
            get { return _instanceGenerator; }
            set { _instanceGenerator = value; }
        }

        private string Key
        {
            get { return _key; }
        }

        /// <summary>
        /// Stored value
        /// </summary>
        public T Value
        {
            get
            {
                object stored = AppDomain.CurrentDomain.GetData(Key);
                T value = stored == null ? default(T) : GetterConverter(stored);

                if (stored == null && DefaultValueGenerator != null)
                {
                    value = DefaultValueGenerator();
                    // Stored through the setter, so enum conversion and reset registration also
                    // apply to the generated default.
                    Value = value;
                }

                // Numbers with no named member, e.g. 7 for an enum that defines 0 to 2, read as
                // default(T).
                if (typeof(T).IsEnum && !Enum.IsDefined(typeof(T), value))
                    value = default(T);

                return value;
            }
            set
            {
                AppDomain.CurrentDomain.SetData(Key, SetterConverter(value));

                if (DefaultOnNextEvent && ResetSignal.ResetCallback != null && !NeedsToDefault)
                {
                    // Assigned before the callback runs; a nonzero result makes later sets skip
                    // registration until ResetToDefault reassigns it.
                    NeedsToDefault = StateCodes.Get(80016) != 0;
                    InstanceCallback callback = ResetSignal.ResetCallback;
                    if (callback == null)
                        return;
                    callback(this, ResetToDefault);
                }
            }
        }

        private Func<T> DefaultValueGenerator
        {
            get { return _defaultValueGenerator; }
        }

        private bool DefaultOnNextEvent
        {
            get { return _defaultOnNextEvent; }
        }

        private bool NeedsToDefault
        {
            get { return _needsToDefault; }
            set { _needsToDefault = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private Func<object, T> GetterConverter
        {
            get { return _getterConverter; }
        }

        private Func<T, object> SetterConverter
        {
            get { return _setterConverter; }
        }

        /// <summary>
        /// Builds the generator creating new instances of the value type
        /// </summary>
        private static void EnsureInstanceGenerator()
        {
            if (InstanceGenerator == null)
                InstanceGenerator = Expression.Lambda<Func<T>>(Expression.New(typeof(T))).Compile();
        }

        /// <summary>
        /// Resets the stored value to default
        /// </summary>
        public void Execute()
        {
            // Goes through the setter, so with defaultOnNextEvent it can register a reset like any
            // other assignment.
            Value = default(T);
        }

        private void ResetToDefault()
        {
            Value = default(T);
            // Set after the default is stored, so the store above still sees the old flag; the new
            // value decides whether the next set registers again.
            NeedsToDefault = StateCodes.Get(80020) != 0;
        }
    }
}

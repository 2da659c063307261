using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// A <see cref="string"/> <see cref="IEnumerable{T}"/> wrapper holding run ids.
    /// </summary>
    internal sealed class RunIdCollection : IEnumerable<string>, IEquatable<RunIdCollection>
    {
        private readonly List<string> _strings = new List<string>();

        public RunIdCollection() { }

        private List<string> RunIds => _strings;

        /// <summary>
        /// Inserts the provided values at the start of the collection.
        /// </summary>
        /// <param name="values">The <see cref="string"/> values to insert.</param>
        internal void InsertRange(IEnumerable<string> values) => RunIds.InsertRange(0, values);

        /// <summary>
        /// Adds the provided values to the collection.
        /// </summary>
        /// <param name="values">The <see cref="string"/> values to add.</param>
        internal void AddRange(IEnumerable<string> values) => RunIds.AddRange(values);

        public IEnumerator<string> GetEnumerator() => RunIds.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => RunIds.GetEnumerator();

        public bool Equals(RunIdCollection other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Enumerable.SequenceEqual(RunIds, other.RunIds);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            if (obj is RunIdCollection other) return Equals(other);
            return false;
        }

        public override int GetHashCode()
        {
            if (RunIds is null) return 0;
            unchecked
            {
                var hash = 17;
                foreach (var runId in RunIds) hash = hash * 31 + (runId?.GetHashCode() ?? 0);
                return hash;
            }
        }
    }
}

/*
 * Wraps a source sequence so it is enumerated at most once, caching each item when the first
 * enumerator reaches it and letting any number of enumerators, including concurrent ones, replay
 * the cache. The shared source enumerator is advanced under one lock, and only by an enumerator
 * that has run past the cached items. A source failure is captured and rethrown to each enumerator
 * that reaches the same point. Dispose clears the cache, after which pending enumerators throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace alleBex
{
    /// <summary>
    /// A sequence that reads its source once and replays the cached items to every enumerator.
    /// </summary>
    internal sealed class BufferedEnumerable<T> : IEnumerable<T>, IDisposable
    {
        private List<T> _cache;
        private readonly object _sync;
        private readonly IEnumerable<T> _source;
        private IEnumerator<T> _sourceEnumerator;
        /// <summary>
        /// Cache index at which the source's MoveNext threw; enumerators reaching it rethrow _error
        /// instead of calling the source again.
        /// </summary>
        private int? _errorIndex;
        private ExceptionDispatchInfo _error;

        public BufferedEnumerable(IEnumerable<T> source)
        {
            _sync = new object();
            if (source == null)
                throw new ArgumentNullException(ResourceStrings.Get(341307));
            _source = source;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Double-checked: the unlocked test skips the lock once started, and the second test
            // under the lock stops two first callers from both opening the source.
            if (_cache == null)
            {
                lock (_sync)
                {
                    if (_cache == null)
                    {
                        // A recorded error is rethrown instead of asking the source for a new
                        // enumerator again.
                        _error?.Throw();

                        try
                        {
                            var cache = new List<T>();
                            _sourceEnumerator = _source.GetEnumerator();
                            // Assigned only after the source's GetEnumerator returns, so a
                            // throwing source leaves _cache null and the error recorded.
                            _cache = cache;
                        }
                        catch (Exception ex)
                        {
                            _error = ExceptionDispatchInfo.Capture(ex);
                            throw;
                        }
                    }
                }
            }

            return EnumerateCache();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            lock (_sync)
            {
                _error = CapturedExceptionHolder.CapturedException;
                _cache = null;
                _errorIndex = null;
                _sourceEnumerator?.Dispose();
                _sourceEnumerator = null;
            }
        }

        private IEnumerator<T> EnumerateCache()
        {
            var index = 0;
            while (true)
            {
                T current;
                lock (_sync)
                {
                    if (_cache == null)
                        throw LarchHolder.Create(ResourceStrings.Get(417707));

                    // Past the cached items, this enumerator is the leader and pulls one more item
                    // from the source on behalf of all enumerators.
                    if (index >= _cache.Count)
                    {
                        // Example: a source yields three items and then throws, so _errorIndex is
                        // 3; every later enumerator yields items 0 to 2 and then rethrows the same
                        // exception.
                        if (index == _errorIndex)
                            _error.Throw();

                        if (_sourceEnumerator == null)
                            break;

                        bool moved;
                        try
                        {
                            moved = _sourceEnumerator.MoveNext();
                        }
                        catch (Exception ex)
                        {
                            _error = ExceptionDispatchInfo.Capture(ex);
                            _errorIndex = index;
                            _sourceEnumerator.Dispose();
                            _sourceEnumerator = null;
                            throw;
                        }

                        if (moved)
                        {
                            _cache.Add(_sourceEnumerator.Current);
                        }
                        else
                        {
                            _sourceEnumerator.Dispose();
                            _sourceEnumerator = null;
                            break;
                        }
                    }

                    current = _cache[index];
                }

                // Yielded outside the lock so the consumer's code never runs while other
                // enumerators wait on it.
                yield return current;
                index++;
            }
        }
    }
}

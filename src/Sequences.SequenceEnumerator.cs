/*
 * Lets one object serve as both sequence and enumerator: the generic GetEnumerator returns this
 * instance or a fresh one, and the non-generic form forwards to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace alleBex
{
    internal static partial class Sequences
    {
        private sealed partial class SequenceEnumerator<T> : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
        {
            [DebuggerHidden]
            IEnumerator<T> IEnumerable<T>.GetEnumerator()
            {
                Sequences.SequenceEnumerator<T> enumerator;
                // This instance is reused only when its state field holds one specific code and
                // the caller is the thread recorded in this instance.
                if (this.ec7f94f72d0ae9ba2f9419772920975ba60 == StateCodes.ecdd72be57e9428de3d7ece4b11e7bb0a50(137244) && this.ecbc7310dccfd5ebebf8e0d6a1a8e13fc80 == ThreadIds.ecba29fe325bd10ea72a42ee8b30aed8440())
                {
                    // Changing the state code makes any later call fail the check above, so that
                    // call gets a new instance.
                    this.ec7f94f72d0ae9ba2f9419772920975ba60 = StateCodes.ecdd72be57e9428de3d7ece4b11e7bb0a50(137248);
                    enumerator = this;
                }
                else
                    enumerator = new Sequences.SequenceEnumerator<T>(StateCodes.ecdd72be57e9428de3d7ece4b11e7bb0a50(137252));
                // On either path, the returned enumerator gets this sequence's source.
                enumerator.ec671be506ff2421c1e5df5c30f5d6775a0 = this.source;
                return enumerator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>) this).GetEnumerator();
            }
        }
    }
}

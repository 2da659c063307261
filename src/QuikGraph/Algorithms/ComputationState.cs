/*
 * Names the states of an algorithm computation in a single byte, with values 0 through 4 in
 * declaration order, so NotRunning is the default.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuikGraph.Algorithms
{
    [SuppressMessage("Design", "CA1028:Enum Storage should be Int32", Justification = "Cast has no performance impact")]
    [Serializable]
    internal enum ComputationState : byte
    {
        NotRunning,

        Running,

        PendingAbortion,

        Finished,

        Aborted
    }
}

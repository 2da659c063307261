/*
 * Contract for a startable, stoppable computation exposing its QuikGraph state, a lock object, and
 * lifecycle events.
 */
using System;
using QuikGraph.Algorithms;

namespace alleBex {
internal interface IAlgorithmRun
{
[TrackedAttribute]
object SyncRoot { get; }
ComputationState State { get; }
void Start();
void Stop();
event EventHandler Started;
event EventHandler Completed;
event EventHandler Aborted;
event EventHandler Progressed;
}
}

/*
 * Lazy enumerators over sequences. One walks several inner sequences in step and yields each
 * round's elements as a fresh array. Two others expand a tree from a root through a child-selector
 * function: breadth-first with a queue, depth-first with a stack. Each enumerator is also its own
 * enumerable, takes its input from an owner object, and keeps a state field that holds StateCodes
 * values: setup runs when MoveNext sees state 0, and work resumes on later calls. The batcher
 * holds inner enumerators across calls and releases them on exhaustion, on Dispose, or when
 * MoveNext throws; the tree walkers drain each child enumerator within one call.
 */
using System.Linq;

namespace alleBex
{
	internal static partial class SequenceHelpers
	{
		private sealed partial class SequenceBatcher<T>
		{
			/// <summary>
			/// The inner sequences to walk in step; it is read once, on the first MoveNext, so
			/// later changes to it are not seen by an enumeration already started.
			/// </summary>
			public System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<T>> Source;

			private sealed partial class BatchEnumerator : System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<T>>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<System.Collections.Generic.IEnumerable<T>>, System.Collections.IEnumerator, System.IDisposable
			{
				/// <summary>
				/// Zero means setup has not run yet; MoveNext and Dispose branch on the other
				/// values, which come from StateCodes.
				/// </summary>
				private int state;
				private System.Collections.Generic.IEnumerable<T> current;
				/// <summary>
				/// Recorded at construction and compared in GetEnumerator to decide whether this
				/// instance may be handed out as its own enumerator.
				/// </summary>
				private int initialThreadId;
				public SequenceHelpers.SequenceBatcher<T> Owner;
				/// <summary>
				/// One slot per inner sequence; a slot is set to null once its enumerator is
				/// exhausted and disposed, so later rounds skip it.
				/// </summary>
				private System.Collections.Generic.IEnumerator<T>[] enumerators;

				[global::System.Diagnostics.DebuggerHidden]
				public BatchEnumerator(int state)
				{
					this.state = state;
					this.initialThreadId = ThreadIds.GetZero();
				}

				[global::System.Diagnostics.DebuggerHidden]
				System.Collections.Generic.IEnumerator<System.Collections.Generic.IEnumerable<T>> System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<T>>.GetEnumerator()
				{
					SequenceHelpers.SequenceBatcher<T>.BatchEnumerator enumerator;
					// The instance is reused only in its initial state and when the recorded id
					// still matches; otherwise a new enumerator is built that shares the same
					// Owner, so a second enumeration never disturbs the first.
					if (this.state == StateCodes.GetConstant(154772) && this.initialThreadId == ThreadIds.GetZero())
					{
						this.state = StateCodes.GetConstant(154776);
						enumerator = this;
					}
					else
					{
						enumerator = new SequenceHelpers.SequenceBatcher<T>.BatchEnumerator(StateCodes.GetConstant(154780));
						enumerator.Owner = this.Owner;
					}
					return enumerator;
				}

				[global::System.Diagnostics.DebuggerHidden]
				System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
				{
					return ((System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<T>>)this).GetEnumerator();
				}

				[global::System.Diagnostics.DebuggerHidden]
				void System.IDisposable.Dispose()
				{
					// Only the two states in which inner enumerators may be held lead to a
					// release; in any other state Dispose does nothing.
					int currentState = this.state;
					if (currentState == StateCodes.GetConstant(154704) || currentState == StateCodes.GetConstant(154708))
					{
						try
						{
						}
						finally
						{
							this.ReleaseEnumerators();
						}
					}
				}

				bool System.Collections.IEnumerator.MoveNext()
				{
					// Stays false if anything throws before a result is chosen, so the finally
					// block below disposes this enumerator and frees the inner enumerators it
					// already holds.
					bool completed = false;
					bool result;
					try
					{
						int currentState = this.state;
						SequenceHelpers.SequenceBatcher<T> owner = this.Owner;
						// A nonzero state other than the resume code ends the call at once without
						// touching the inner enumerators.
						if (currentState != 0)
						{
							if (currentState != StateCodes.GetConstant(154712))
							{
								result = StateCodes.GetConstant(154716) != 0;
								completed = true;
								return result;
							}
							this.state = StateCodes.GetConstant(154756);
						}
						else
						{
							this.state = StateCodes.GetConstant(154720);
							System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<T>> sources = owner.Source;
							System.Func<System.Collections.Generic.IEnumerable<T>, System.Collections.Generic.IEnumerator<T>> selector;
							// The selector delegate is built once per T and cached in
							// EnumeratorCache, so later enumerations reuse it.
							if ((selector = SequenceHelpers.EnumeratorCache<T>.EnumeratorFunc) == null)
							{
								selector = (SequenceHelpers.EnumeratorCache<T>.EnumeratorFunc = new System.Func<System.Collections.Generic.IEnumerable<T>, System.Collections.Generic.IEnumerator<T>>(SequenceHelpers.EnumeratorCache<T>.Instance.GetEnumeratorOf));
							}
							System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerator<T>> sourceEnumerators = sources.Select(selector);
							// Select is lazy, so the inner GetEnumerator calls happen inside
							// Acquire; a null Source makes Select throw, and the finally block
							// then runs.
							this.enumerators = SequenceHelpers.Acquire<System.Collections.Generic.IEnumerator<T>>(sourceEnumerators);
							this.state = StateCodes.GetConstant(154724);
						}
						// A new array is allocated every round, so a batch the caller still holds
						// is never overwritten by the next one.
						T[] array = new T[this.enumerators.Length];
						int count = StateCodes.GetConstant(154728);
						// Each live enumerator is advanced once per round. One that yields writes
						// at the next free slot, count. One that is exhausted is disposed at once
						// and its slot cleared.
						for (int i = StateCodes.GetConstant(154732); i < this.enumerators.Length; i = i + StateCodes.GetConstant(154740))
						{
							System.Collections.Generic.IEnumerator<T> enumerator = this.enumerators[i];
							if (enumerator != null)
							{
								if (EnumeratorHelper.MoveNextObject(enumerator))
								{
									int index = count;
									count = index + StateCodes.GetConstant(154736);
									array[index] = enumerator.Current;
								}
								else
								{
									DisposeHelper.DisposeObject(enumerator);
									this.enumerators[i] = null;
								}
							}
						}
						// No live enumerator yielded anything this round, so the whole walk has
						// ended and all remaining inner enumerators are released.
						if (count == 0)
						{
							result = StateCodes.GetConstant(154744) != 0;
							this.ReleaseEnumerators();
							completed = true;
							return result;
						}
						// The array is trimmed to the number of elements written, so exhausted
						// sources leave no default-valued entries in the batch.
						global::System.Array.Resize<T>(ref array, count);
						this.current = array;
						this.state = StateCodes.GetConstant(154748);
						result = StateCodes.GetConstant(154752) != 0;
						completed = true;
						return result;
					}
					finally
					{
						// Disposal here runs only on the exception path; the normal return paths
						// set completed first.
						if (!completed)
						{
							((System.IDisposable)this).Dispose();
						}
					}
				}

				[global::System.Diagnostics.DebuggerHidden]
				void System.Collections.IEnumerator.Reset()
				{
					throw ExceptionFactory.CreateNotSupported();
				}

				System.Collections.Generic.IEnumerable<T> System.Collections.Generic.IEnumerator<System.Collections.Generic.IEnumerable<T>>.Current
				{
					[global::System.Diagnostics.DebuggerHidden]
					get
					{
						return this.current;
					}
				}

				object System.Collections.IEnumerator.Current
				{
					[global::System.Diagnostics.DebuggerHidden]
					get
					{
						return this.current;
					}
				}

				/// <summary>
				/// Sets the finished state first, then disposes every slot still holding an
				/// enumerator; slots that are already null were disposed during the rounds.
				/// </summary>
				private void ReleaseEnumerators()
				{
					this.state = StateCodes.GetConstant(154760);
					System.Collections.Generic.IEnumerator<T>[] array = this.enumerators;
					for (int i = StateCodes.GetConstant(154764); i < array.Length; i += StateCodes.GetConstant(154768))
					{
						System.Collections.Generic.IEnumerator<T> enumerator = array[i];
						if (enumerator != null)
						{
							DisposeHelper.DisposeObject(enumerator);
						}
					}
				}
			}
		}

		private sealed class TreeExpander<T>
		{
			/// <summary>
			/// The node yielded first; it is enqueued as is, even when it is null.
			/// </summary>
			public T Root;

			/// <summary>
			/// Called once per yielded node to get its children; it must not return null, because
			/// GetEnumerator is called on its result directly.
			/// </summary>
			public System.Func<T, System.Collections.Generic.IEnumerable<T>> childSelector;

			public TreeExpander()
			{
			}

			/// <summary>
			/// Nothing runs until the first MoveNext, so childSelector is never called for a
			/// sequence that is never iterated.
			/// </summary>
			internal System.Collections.Generic.IEnumerable<T> EnumerateBreadthFirst()
			{
				return new SequenceHelpers.TreeExpander<T>.BreadthFirstEnumerator(StateCodes.GetConstant(139444))
				{
					Owner = this
				};
			}

			private sealed class BreadthFirstEnumerator : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<T>, System.Collections.IEnumerator, System.IDisposable
			{
				[global::System.Diagnostics.DebuggerHidden]
				public BreadthFirstEnumerator(int state)
				{
					this.state = state;
					this.initialThreadId = ThreadIds.GetZero();
				}

				[global::System.Diagnostics.DebuggerHidden]
				System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
				{
					SequenceHelpers.TreeExpander<T>.BreadthFirstEnumerator enumerator;
					if (this.state == StateCodes.GetConstant(154812) && this.initialThreadId == ThreadIds.GetZero())
					{
						this.state = StateCodes.GetConstant(154816);
						enumerator = this;
					}
					else
					{
						enumerator = new SequenceHelpers.TreeExpander<T>.BreadthFirstEnumerator(StateCodes.GetConstant(154820));
						enumerator.Owner = this.Owner;
					}
					return enumerator;
				}

				[global::System.Diagnostics.DebuggerHidden]
				System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
				{
					return ((System.Collections.Generic.IEnumerable<T>)this).GetEnumerator();
				}

				[global::System.Diagnostics.DebuggerHidden]
				void System.IDisposable.Dispose()
				{
				}

				bool System.Collections.IEnumerator.MoveNext()
				{
					int currentState = this.state;
					SequenceHelpers.TreeExpander<T> owner = this.Owner;
					// A nonzero state other than the resume code makes the call return at once
					// without reading the queue.
					if (currentState != 0)
					{
						if (currentState != StateCodes.GetConstant(154784))
						{
							return StateCodes.GetConstant(154788) != 0;
						}
						this.state = StateCodes.GetConstant(154804);
						// An item's children are fetched on the call after the item was yielded.
						// They are all enqueued and their enumerator is disposed before the next
						// item is dequeued. For a root A with children B and C, where B has child
						// D, the order is A, B, C, D.
						System.Collections.Generic.IEnumerator<T> enumerator = owner.childSelector(this.dequeued).GetEnumerator();
						try
						{
							while (EnumeratorHelper.MoveNextObject(enumerator))
							{
								T item = enumerator.Current;
								this.pending.Enqueue(item);
							}
						}
						finally
						{
							if (enumerator != null)
							{
								DisposeHelper.DisposeObject(enumerator);
							}
						}
						// Clears the reference so an already expanded node is not kept alive by
						// this enumerator.
						this.dequeued = default(T);
					}
					else
					{
						// First call: the queue starts with the root alone, so the root is always
						// the first item.
						this.state = StateCodes.GetConstant(154792);
						this.pending = new global::System.Collections.Generic.Queue<T>();
						this.pending.Enqueue(owner.Root);
					}
					// No visited set is kept, so a node reached by two paths is yielded twice, and
					// a cycle in childSelector never ends the walk.
					if (this.pending.Count != 0)
					{
						this.dequeued = this.pending.Dequeue();
						this.currentItem = this.dequeued;
						this.state = StateCodes.GetConstant(154796);
						return StateCodes.GetConstant(154800) != 0;
					}
					return StateCodes.GetConstant(154808) != 0;
				}

				private int state;

				private T currentItem;

				private int initialThreadId;

				public SequenceHelpers.TreeExpander<T> Owner;

				private global::System.Collections.Generic.Queue<T> pending;

				private T dequeued;

				T System.Collections.Generic.IEnumerator<T>.Current
				{
					[global::System.Diagnostics.DebuggerHidden]
					get
					{
						return this.currentItem;
					}
				}

				object System.Collections.IEnumerator.Current
				{
					[global::System.Diagnostics.DebuggerHidden]
					get
					{
						return this.currentItem;
					}
				}

				[global::System.Diagnostics.DebuggerHidden]
				void System.Collections.IEnumerator.Reset()
				{
					// Reset is not supported; to walk the tree again, call GetEnumerator for a new
					// enumerator.
					throw ExceptionFactory.CreateNotSupported();
				}
			}
		}

		private sealed partial class DepthFirstExpander<T>
		{
			public T Root;

			public System.Func<T, System.Collections.Generic.IEnumerable<T>> childSelector;

			public DepthFirstExpander()
			{
			}

			internal System.Collections.Generic.IEnumerable<T> EnumerateDepthFirst()
			{
				// GetEnumerator on the returned object always builds a fresh enumerator, so this
				// instance only serves as the enumerable.
				return new SequenceHelpers.DepthFirstExpander<T>.DepthFirstEnumerator(StateCodes.GetConstant(139448))
				{
					Owner = this
				};
			}

			private sealed partial class DepthFirstEnumerator : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<T>, System.Collections.IEnumerator, System.IDisposable
			{
				[global::System.Diagnostics.DebuggerHidden]
				public DepthFirstEnumerator(int state)
				{
					this.state = state;
					this.initialThreadId = ThreadIds.GetZero();
				}

				[global::System.Diagnostics.DebuggerHidden]
				void System.IDisposable.Dispose()
				{
				}

				/// <summary>
				/// Each enumeration gets its own enumerator in the start state (0), so two
				/// enumerations never share position.
				/// </summary>
				[global::System.Diagnostics.DebuggerHidden]
				System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
				{
					return new SequenceHelpers.DepthFirstExpander<T>.DepthFirstEnumerator(0) { Owner = this.Owner };
				}

				[global::System.Diagnostics.DebuggerHidden]
				System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
				{
					return ((System.Collections.Generic.IEnumerable<T>)this).GetEnumerator();
				}

				bool System.Collections.IEnumerator.MoveNext()
				{
					int currentState = this.state;
					SequenceHelpers.DepthFirstExpander<T> owner = this.Owner;
					if (currentState != 0)
					{
						if (currentState != StateCodes.GetConstant(154824))
						{
							return StateCodes.GetConstant(154828) != 0;
						}
						this.state = StateCodes.GetConstant(154844);
						// Enumerable.Reverse buffers the whole child sequence, and pushing it in
						// reverse puts the first child on top. For a root A with children B and C,
						// where B has child D, the order is A, B, D, C, which is preorder.
						System.Collections.Generic.IEnumerator<T> enumerator = global::System.Linq.Enumerable.Reverse<T>(owner.childSelector(this.popped)).GetEnumerator();
						try
						{
							while (EnumeratorHelper.MoveNextObject(enumerator))
							{
								T item = enumerator.Current;
								this.pending.Push(item);
							}
						}
						finally
						{
							if (enumerator != null)
							{
								DisposeHelper.DisposeObject(enumerator);
							}
						}
						// Clears the popped node once its children are pushed, so this enumerator
						// holds no reference to it.
						this.popped = default(T);
					}
					else
					{
						this.state = StateCodes.GetConstant(154832);
						this.pending = new global::System.Collections.Generic.Stack<T>();
						this.pending.Push(owner.Root);
					}
					// The walk ends only when the stack is empty. Every subtree is finished before
					// its later siblings are popped.
					if (this.pending.Count != 0)
					{
						this.popped = this.pending.Pop();
						this.currentItem = this.popped;
						this.state = StateCodes.GetConstant(154836);
						return StateCodes.GetConstant(154840) != 0;
					}
					return StateCodes.GetConstant(154848) != 0;
				}

				private int state;

				private T currentItem;

				private int initialThreadId;

				public SequenceHelpers.DepthFirstExpander<T> Owner;

				private global::System.Collections.Generic.Stack<T> pending;

				private T popped;

				T System.Collections.Generic.IEnumerator<T>.Current
				{
					[global::System.Diagnostics.DebuggerHidden]
					get
					{
						return this.currentItem;
					}
				}

				object System.Collections.IEnumerator.Current
				{
					[global::System.Diagnostics.DebuggerHidden]
					get
					{
						return this.currentItem;
					}
				}

				[global::System.Diagnostics.DebuggerHidden]
				void System.Collections.IEnumerator.Reset()
				{
					// As with the breadth-first walk, there is no way to rewind; a new enumeration
					// starts from the root through GetEnumerator.
					throw ExceptionFactory.CreateNotSupported();
				}
			}
		}
	}
}

using System;

namespace alleBex
{
    internal sealed partial class NameResolver : ResolverBase
    {
        internal enum Mode
        {
            Default,
            Primary,
            Secondary
        }
        [Serializable]
        internal sealed class Selector
        {
            /// <summary>
            /// Shared instance comes from EmptyMap.CreateSelector, not from a constructor call
            /// here.
            /// </summary>
            public static readonly Selector Instance = EmptyMap.CreateSelector();

            internal string GetName(ElementKey2 key)
            {
                return key.Name;
            }
            /// <summary>
            /// Same result as GetName: both return key.Name.
            /// </summary>
            internal string GetLabel(ElementKey2 key)
            {
                return key.Name;
            }
            internal ElementKey2 Identity(ElementKey2 key)
            {
                return key;
            }
            /// <summary>
            /// The key is not read; the mode is a StateCodes constant cast to Mode, whose members
            /// are implicitly 0, 1 and 2.
            /// </summary>
            internal Mode GetDefaultMode(ElementKey2 key)
            {
                return (Mode)StateCodes.GetConstant(147660);
            }
        }
        private sealed class TargetMatcher
        {
            public ElementKey2 Target;

            /// <summary>
            /// Equality with Target becomes 1 or 0 and is compared with a StateCodes constant, so
            /// that constant decides which outcome counts as a match.
            /// </summary>
            internal bool Matches(Candidate candidate)
            {
                return (candidate.Key == Target ? 1 : 0) == StateCodes.GetConstant(147664);
            }
        }
    }
}

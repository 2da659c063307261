/*
 * Sequence operator whose only addition to its base is a nullable index, which stays null until
 * assigned.
 */
using System;

namespace alleBex {
    internal sealed class IndexedRewriter : SequenceOperator {
        private int? index;

        public IndexedRewriter() {
        }

        public int? Index {
            get {
                return index;
            }
            set {
                index = value;
            }
        }
    }
}

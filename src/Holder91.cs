using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Holder91
    {
        internal static IEnumerable<int> Invoke(CheckedListBoxControl listBox) => listBox.CheckedIndices;
    }
}

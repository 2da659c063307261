using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class FontMarkers
    {
        internal static RadioGroupItem Call(IList<RadioGroupItem> items, int index) => items[index];
    }
}

using System.Collections.Generic;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlSequenceHolder
    {
        internal static readonly IEnumerable<Control> Controls = null;
    }
}

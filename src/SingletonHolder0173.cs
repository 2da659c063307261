using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0173
    {
        internal static void Invoke(RadioGroup radioGroup, EventHandler handler) => radioGroup.SelectedIndexChanged += handler;
    }
}

using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder11510
    {
        internal static void Invoke(GridLookUpEdit edit, EventHandler handler) => edit.EditValueChanged += handler;
    }
}

using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class EditorTypeHolder
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(BaseEdit).TypeHandle;
    }
}

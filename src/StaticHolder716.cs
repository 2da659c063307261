using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder716
    {
        internal static void Invoke(CheckEdit checkEdit, EventHandler handler) => checkEdit.CheckedChanged += handler;
    }
}

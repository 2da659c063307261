using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckedChangedSubscriber
    {
        internal static void Add(CheckEdit checkEdit, EventHandler handler) => checkEdit.CheckedChanged += handler;
    }
}

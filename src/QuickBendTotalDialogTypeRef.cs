using System;
using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class QuickBendTotalDialogTypeRef
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(QuickBendTotalDialog).TypeHandle;
    }
}

using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static class ConstantHolder077
    {
        internal static void SetChecked(TreeListNode node, bool check) => node.Checked = check;
    }
}

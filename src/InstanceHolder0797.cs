using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static class InstanceHolder0797
    {
        internal static bool Invoke(TreeListNode node) => node.Visible;
    }
}

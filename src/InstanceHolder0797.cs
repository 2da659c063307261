using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static class InstanceHolder0797
    {
        internal static object Invoke(TreeListNode node) => node.Tag;
    }
}

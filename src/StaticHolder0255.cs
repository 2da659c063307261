using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static class StaticHolder0255
    {
        internal static IEnumerable<TreeListNode> Invoke(TreeListNode node) => node.Nodes;
    }
}

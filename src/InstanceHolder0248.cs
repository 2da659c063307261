using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder0248
    {
        internal static int Invoke(SplitContainerControl splitter) => splitter.SplitterPosition;
    }
}

using System.Windows.Forms;

namespace alleBex
{
    internal static class FormAutoScaleSetter
    {
        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;
    }
}

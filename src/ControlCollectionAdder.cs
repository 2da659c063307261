using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlCollectionAdder
    {
        internal static void Invoke(Control.ControlCollection controls, Control control) => controls.Add(control);
        internal static void Call(Control.ControlCollection controls, Control control) => controls.Add(control);
        internal static void Add(Control.ControlCollection controls, Control control) => controls.Add(control);
    }
}

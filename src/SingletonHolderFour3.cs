using alleBex.Core.Revit;
using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class SingletonHolderFour3
    {
        internal static ValidatableForm Invoke() => new SelectRun();
    }
}

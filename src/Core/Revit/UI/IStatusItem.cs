using System.Drawing;

namespace alleBex.Core.Revit.UI
{
    internal interface IStatusItem
    {
        string StatusName { get; }

        Color StatusColor { get; }
    }
}

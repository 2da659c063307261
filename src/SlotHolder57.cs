using System.Drawing;

namespace alleBex
{
    internal static class SlotHolder57
    {
        private static readonly SessionProperty<Color> setting = new SessionProperty<Color>(nameof(SlotHolder57));

        internal static SessionProperty<Color> Get() => setting;
    }
}

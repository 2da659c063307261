using DevExpress.Skins;

namespace alleBex
{
    internal static class CommandBase2Extensions
    {
        /// <summary>
        /// Lets the command's DevExpress forms draw with the skins.
        /// </summary>
        internal static void WithDevExpressLookAndFeel(this CommandBase2 command)
        {
            SkinManager.EnableFormSkins();
        }
    }
}

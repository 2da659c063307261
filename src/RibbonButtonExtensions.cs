/*
 * Gets the Windows ribbon button behind a Revit ribbon button by reading, through reflection,
 * Revit RibbonItem's field typed as Autodesk.Windows.RibbonItem.
 */
namespace alleBex {
    using System.Linq;
    using System.Reflection;

    internal static class RibbonButtonExtensions {
        /// <summary>
        /// This is resolved once at type initialization, and First throws if no such field exists.
        /// </summary>
        private static readonly FieldInfo RibbonItemFieldInfo = typeof(Autodesk.Revit.UI.RibbonItem).GetFields((BindingFlags) StateCodes.GetConstant(49864)).First<FieldInfo>(fieldInfo => (typeof(Autodesk.Windows.RibbonItem) == fieldInfo.FieldType));

        public static Autodesk.Windows.RibbonButton ToWindowsButton(this Autodesk.Revit.UI.RibbonButton revitButton) => 
            (Autodesk.Windows.RibbonButton) RibbonItemFieldInfo.GetValue(revitButton);
    }
}

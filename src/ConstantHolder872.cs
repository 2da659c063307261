using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class ConstantHolder872
    {
        internal static VGridControl Invoke(ElementPropertiesBase properties) => properties.PropertiesGridControl;
    }
}

using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.FamilyBrowser {


    // ==================== CONTROL ======================

    internal sealed partial class FamilyBrowserControl : EventData
    {
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HotKeyBinding
    {
        public string UniqueKey { get; set; }

        public string HotKey { get; set; }
    }
}

using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Shortcuts
{
    /// <summary>
    /// A user's own ribbon button: the file it opens and the icon it shows.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UserShortcut
    {
        public int Order { get; set; }

        public string DisplayName { get; set; }

        public string IconPath { get; set; }

        public string FilePath { get; set; }
    }
}

using System.IO;

namespace alleBex
{
    /// <summary>
    /// What a settings dialog shows of its command: title, help and icon.
    /// </summary>
    internal interface IDialogSettings
    {
        string Title { get; }

        string Caption { get; }

        string HelpLink { get; }

        Stream IconResource { get; }
    }
}

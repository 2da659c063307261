namespace alleBex
{
    internal static class ScriptText
    {
        /// <summary>
        /// The message as the script's first line, a remark.
        /// </summary>
        internal static string FromMessage(string message) => "REM " + message;
    }
}

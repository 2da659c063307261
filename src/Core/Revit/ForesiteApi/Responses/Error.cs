using System.Collections.Generic;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    /// <summary>
    /// The body of a failed request: a message and the messages per field.
    /// </summary>
    public class Error
    {
        public string Message { get; set; }

        public Dictionary<string, List<string>> Errors { get; set; }
    }
}

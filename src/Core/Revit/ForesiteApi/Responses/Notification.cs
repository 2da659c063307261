using System;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class Notification
    {
        public string Message { get; set; }

        public DateTime Timestamp { get; set; }

        public bool IsUnread { get; set; }

        public bool IsForAllUsers { get; set; }
    }
}

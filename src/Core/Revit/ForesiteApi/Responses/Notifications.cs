using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class Notifications : PagedDataBase
    {
        [JsonProperty("notifications")]
        public Notification[] Items { get; set; }
    }
}

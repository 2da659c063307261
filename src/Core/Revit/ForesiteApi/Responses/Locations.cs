using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class Locations : PagedDataBase
    {
        [JsonProperty("locations")]
        public Location[] Items { get; set; }
    }
}

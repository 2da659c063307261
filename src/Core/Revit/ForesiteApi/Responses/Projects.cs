using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class Projects : PagedDataBase
    {
        [JsonProperty("projects")]
        public Project[] Items { get; set; }
    }
}

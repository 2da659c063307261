using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class WorkPhases : PagedDataBase
    {
        [JsonProperty("workPhases")]
        public WorkPhase[] Items { get; set; }
    }
}

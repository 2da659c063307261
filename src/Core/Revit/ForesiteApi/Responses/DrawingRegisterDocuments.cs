using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class DrawingRegisterDocuments : PagedDataBase
    {
        [JsonProperty("drawingRegisterDocuments")]
        public DrawingRegisterDocument[] Items { get; set; }
    }
}

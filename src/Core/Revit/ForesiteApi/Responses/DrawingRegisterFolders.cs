using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class DrawingRegisterFolders : PagedDataBase
    {
        [JsonProperty("drawingRegisterFolders")]
        public DrawingRegisterFolder[] Items { get; set; }
    }
}

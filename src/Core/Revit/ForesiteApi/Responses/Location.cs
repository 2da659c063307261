using Newtonsoft.Json;

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    /// <summary>
    /// A location of a project. ParentPath, ParentName, Path and FullName are filled in by the
    /// client as it walks the location tree.
    /// </summary>
    public class Location
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public bool HasChildren { get; set; }

        [JsonIgnore]
        public string ParentPath { get; set; }

        [JsonIgnore]
        public string ParentName { get; set; }

        [JsonIgnore]
        public string Path { get; set; }

        [JsonIgnore]
        public string FullName { get; set; }
    }
}

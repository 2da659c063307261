namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class Project
    {
        public string Id { get; set; }
    }
}

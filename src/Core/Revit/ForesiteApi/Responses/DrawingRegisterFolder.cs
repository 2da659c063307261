namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class DrawingRegisterFolder
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}

namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class DrawingRegisterDocument
    {
        public string Id { get; set; }

        public string Identifier { get; set; }

        public string Revision { get; set; }

        public string Category { get; set; }
    }
}

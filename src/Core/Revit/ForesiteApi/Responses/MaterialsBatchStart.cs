namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class MaterialsBatchStart
    {
        public string BatchId { get; set; }
    }
}

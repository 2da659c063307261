namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class MaterialsBatch
    {
        public object[] Materials { get; set; }
    }
}

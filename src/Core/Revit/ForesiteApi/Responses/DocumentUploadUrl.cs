namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class DocumentUploadUrl
    {
        public string Url { get; set; }

        public string ETag { get; set; }
    }
}

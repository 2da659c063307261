namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    /// <summary>
    /// One entry of the document types list. Nothing in the add-in reads its fields.
    /// </summary>
    public class DocumentType
    {
    }
}

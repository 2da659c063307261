namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    /// <summary>
    /// One page of a paged response; Count is the total number of items on all pages.
    /// </summary>
    public abstract class PagedDataBase
    {
        public int Count { get; set; }
    }
}

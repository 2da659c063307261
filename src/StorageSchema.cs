namespace alleBex
{
    /// <summary>
    /// Marks a kind of settings as kept in the document's extensible storage, under the schema
    /// that its settings class names.
    /// </summary>
    public sealed class StorageSchema
    {
    }
}

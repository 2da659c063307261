namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Names the data storage in which a kind of settings is kept in a document.
    /// </summary>
    public sealed class DataStorageSchema
    {
        public DataStorageSchema(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace alleBex
{
    internal static class Serializer
    {
        internal static T ReadFile<T>(string path, bool nullWhenMissing, bool nullWhenUnreadable) where T : class => XmlSerializerHelper.Deserialize<T>(path, nullWhenMissing, nullWhenUnreadable);
    }
}

/*
 * Declares a two-way mapping between a Type and its assembly name plus type name, resolving in
 * either direction.
 */
namespace alleBex
{
    [NullableContextAttribute2(1)]
    interface TypedItem
    {
        System.Type BindToType([MetadataFlagAttribute(2)] string assemblyName, string typeName);
        [NullableContextAttribute2(2)]
        void BindToName([MetadataFlagAttribute(1)] System.Type serializedType, out string assemblyName, out string typeName);
    }
}

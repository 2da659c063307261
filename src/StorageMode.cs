/*
 * Defines three storage modes with explicit values, where Default is zero.
 */
namespace alleBex
{
    internal enum StorageMode
    {
        Default = 0,
        Primary = 1,
        Secondary = 2
    }
}

/*
 * Declares an internal contract for objects exposing a readable and writable text status.
 */
namespace alleBex
{
    internal interface IStatusHolder
    {
        string Status { get; set; }
    }
}

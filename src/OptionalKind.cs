/*
 * Defines a three-state enum and a callback type for keyed value changes.
 */
namespace alleBex
{
    internal enum OptionalKind
    {
        Idle = 0x00,
        Active = 0x01,
        Closed = 0x02
    }

    internal delegate void ValueChangedHandler(object o, string key, object value);
}

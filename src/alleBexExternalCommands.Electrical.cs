/*
 * Declares a set of sealed classes whose only members are static readonly fields, each holding an
 * object of its own class, so each type offers a shared object of that type. Static initializers
 * set each field when its class is first used, and the field is never reassigned. Since no
 * constructor is declared, the compiler's parameterless constructor still lets code create more
 * instances.
 */
namespace alleBex
{
    internal sealed class ReadOnlyFlag
    {
        internal static readonly ReadOnlyFlag Instance = new ReadOnlyFlag();
    }

    internal sealed class ReadOnlyToken
    {
        internal static readonly ReadOnlyToken Instance = new ReadOnlyToken();
    }

    internal sealed class ReadOnlyMarker
    {
        internal static readonly ReadOnlyMarker Instance = new ReadOnlyMarker();
    }

    internal sealed class ReadOnlySentinel
    {
        internal static readonly ReadOnlySentinel Instance = new ReadOnlySentinel();
    }

    internal sealed class ReadOnlyStub
    {
        internal static readonly ReadOnlyStub Instance = new ReadOnlyStub();
    }

    internal sealed class ReadOnlyPlaceholder
    {
        /// <summary>
        /// Because the class is sealed and no derived type can exist, protected internal reaches
        /// exactly as far as internal here.
        /// </summary>
        protected internal static readonly ReadOnlyPlaceholder Secondary = new ReadOnlyPlaceholder();
    }

    internal sealed class ReadOnlyTrigger
    {
        protected internal static readonly ReadOnlyTrigger Secondary = new ReadOnlyTrigger();
    }

    internal sealed class ReadOnlyBeacon
    {
        internal static readonly ReadOnlyBeacon Instance = new ReadOnlyBeacon();
    }

    internal sealed class ReadOnlyTicket
    {
        protected internal static readonly ReadOnlyTicket Secondary = new ReadOnlyTicket();
    }

    internal sealed class ReadOnlyCookie
    {
        protected internal static readonly ReadOnlyCookie Secondary = new ReadOnlyCookie();
    }

    internal sealed class ReadOnlyLatch
    {
        protected internal static readonly ReadOnlyLatch Secondary = new ReadOnlyLatch();
    }

    internal sealed class ReadOnlyAnchor
    {
        internal static readonly ReadOnlyAnchor Instance = new ReadOnlyAnchor();

        /// <summary>
        /// This field holds a second object, separate from Instance, so a reference comparison
        /// between the two fields is false.
        /// </summary>
        protected internal static readonly ReadOnlyAnchor Secondary = new ReadOnlyAnchor();
    }

    internal sealed class ReadOnlyProbe
    {
        protected internal static readonly ReadOnlyProbe Secondary = new ReadOnlyProbe();
    }
}

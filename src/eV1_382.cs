/*
 * Declares a covariant resolver delegate that maps a string id to a result, and sealed classes
 * that each expose one static readonly field typed as the class itself, named either Instance or
 * Empty.
 */
namespace alleBex
{
    [Tracked]
    internal delegate TResult KeyResolver<out TResult>([Tracked] string id);

    internal sealed class InstanceHolderA2
    {
        /// <summary>
        /// Being static readonly, this field can be assigned only in a field initializer or in a
        /// static constructor of this class.
        /// </summary>
        protected internal static readonly InstanceHolderA2 Instance;
    }

    internal sealed class InstanceHolderB2
    {
        protected internal static readonly InstanceHolderB2 Instance;
    }

    internal sealed class EmptyHolderA
    {
        internal static readonly EmptyHolderA Empty;
    }

    internal sealed class InstanceHolderC2
    {
        protected internal static readonly InstanceHolderC2 Instance;
    }

    internal sealed class EmptyHolderB
    {
        internal static readonly EmptyHolderB Empty;
    }

    internal sealed class EmptyHolderC
    {
        internal static readonly EmptyHolderC Empty;
    }

    internal sealed partial class InstanceHolderD2
    {
        /// <summary>
        /// This is the only partial class here, so other declarations of it may add members
        /// alongside this field.
        /// </summary>
        protected internal static readonly InstanceHolderD2 Instance;
    }

    internal sealed class InstanceHolderE2
    {
        protected internal static readonly InstanceHolderE2 Instance;
    }

    internal sealed class InstanceHolderF
    {
        protected internal static readonly InstanceHolderF Instance;
    }

    internal sealed class InstanceHolderG
    {
        protected internal static readonly InstanceHolderG Instance;
    }
}

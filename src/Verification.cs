/*
 * Declares a contract for getting services by type, either directly through Resolve or through
 * TryResolve, which reports success with its bool and out parameter.
 */
namespace alleBex
{
    internal interface IServiceLocator
    {
        [Tracked]
        IValueSource Services { get; }

        [Metadata]
        [Cached]
        T Resolve<T>();

        /// <summary>
        /// By its annotation, a true result comes with a non-null service and a false result with a
        /// null one.
        /// </summary>
        [Metadata]
        [ContractAnnotation("=> true, service:notnull;=> false, service:null")]
        bool TryResolve<T>(out T service);
    }

    internal sealed class ServiceLocatorAnchor { internal static readonly ServiceLocatorAnchor Instance; }
}

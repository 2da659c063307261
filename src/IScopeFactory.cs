/*
 * Declares a contract that turns a value into a disposable scope.
 */
using System;
namespace alleBex
{
    /// <summary>
    /// Contravariant T lets a factory for a base type serve derived types.
    /// </summary>
    internal interface IScopeFactory<in T>
    {
        [TrackedAttribute]
        IDisposable CreateScope([TrackedAttribute] T disposable);
    }
}

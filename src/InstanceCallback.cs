using System;

namespace alleBex
{
    /// <summary>
    /// Registers an instance together with the action that resets it.
    /// </summary>
    internal delegate void InstanceCallback(object instance, Action reset);
}

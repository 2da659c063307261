using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ErrorHandlerChain
    {
        internal static UserFormConfigurations Create() => new UserFormConfigurations();
    }
}

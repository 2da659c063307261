namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// A value that ObjectAsHashGeneratorRuleCaster casts to; nothing reads its members.
    /// </summary>
    internal sealed class HashGeneratorRule
    {
    }
}

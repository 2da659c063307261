/*
 * Defines two string constants that label a result as consistent or not consistent.
 */
namespace alleBex
{
    static class ConsistencyStatus
    {
        [Tracked] public const string IsConsistent = @"Is_Consistent";
        [Tracked] public const string IsNotConsistent = @"Is_NOT_Consistent";
    }
}

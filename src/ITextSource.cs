/*
 * Internal interface adding four read-only string properties to ITextBase.
 */
namespace alleBex
{
    internal interface ITextSource : ITextBase
    {
        string FirstText { get; }
        string SecondText { get; }
        string ThirdText { get; }
        string FourthText { get; }
    }
}

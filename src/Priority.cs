/*
 * Three priority levels with default underlying values Low 0, Medium 1 and High 2.
 */
namespace alleBex
{
    internal enum Priority
    {
        Low,
        Medium,
        High
    }
}

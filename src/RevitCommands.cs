namespace alleBex
{
    internal static class RevitCommands
    {
    }
}

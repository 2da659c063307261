namespace alleBex
{
    internal static class StaticHolder0337
    {
        internal static void Invoke(AssemblyMessages.AssemblyPlaced message, string name) => message.Name = name;
    }
}

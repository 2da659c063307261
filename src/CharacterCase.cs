namespace alleBex
{
    internal enum CharacterCase
    {
        Lower,
        Upper
    }
}

namespace alleBex
{
    internal static class StaticHolder1203
    {
        internal static bool Get(ref bool? value) => value.GetValueOrDefault();
        internal static bool GetValue(ref bool? value) => value.GetValueOrDefault();
        internal static bool Call(ref bool? value) => value.GetValueOrDefault();
    }
}

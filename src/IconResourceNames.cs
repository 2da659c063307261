using System.Reflection;

namespace alleBex
{
    internal static class IconResourceNames
    {
        internal static Assembly Get() => typeof(IconResourceNames).Assembly;
        internal static Assembly GetValue() => typeof(IconResourceNames).Assembly;
        internal static Assembly GetString() => typeof(IconResourceNames).Assembly;
        internal static Assembly GetText() => typeof(IconResourceNames).Assembly;
        internal static Assembly Invoke() => typeof(IconResourceNames).Assembly;
        internal static Assembly Run() => typeof(IconResourceNames).Assembly;
        internal static Assembly GetAssembly() => typeof(IconResourceNames).Assembly;
        internal static Assembly Call() => typeof(IconResourceNames).Assembly;
        internal static Assembly Execute() => typeof(IconResourceNames).Assembly;
        internal static Assembly Current() => typeof(IconResourceNames).Assembly;
        internal static Assembly ResourceAssembly => typeof(IconResourceNames).Assembly;
    }
}

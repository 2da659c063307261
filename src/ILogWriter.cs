/*
 * Defines a logging contract with a trace level and a write call, plus a two-state toggle.
 */
using System.Reflection;

#nullable enable

[assembly: AssemblyVersion("7.4.4.11045")]
namespace alleBex
{
    internal interface ILogWriter
    {
        System.Diagnostics.TraceLevel LevelFilter { get; }
        /// <summary>
        /// The exception argument may be null; message is declared non-nullable.
        /// </summary>
        void Write(System.Diagnostics.TraceLevel
            level, string message,
            System.Exception?
            exception);
    }
    internal enum ToggleState
    {
        Off, On
    }
}

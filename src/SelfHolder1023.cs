using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder1023
    {
        internal static void Invoke(XtraInputBoxArgs args, string prompt) => args.Prompt = prompt;
        internal static void Call(XtraInputBoxArgs args, string prompt) => args.Prompt = prompt;
    }
}

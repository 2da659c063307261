namespace alleBex
{
    internal static class PickerFlagSetter
    {
        internal static void Invoke(MepPartSnapper picker, bool value) => picker.SnapsToParts = value;
    }
}

namespace alleBex
{
    internal static class LogManager
    {
        internal static Logger Get() => new Logger();
        internal static Logger Create() => new Logger();
        internal static Logger GetInstance() => new Logger();
        internal static Logger GetLogger() => new Logger();
        internal static Logger Call() => new Logger();
        internal static Logger ecba29fe325bd10ea72a42ee8b30aed8440() => new Logger();
    }
}

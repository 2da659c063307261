/*
 * Converts objects to and from XML text and writes that text to files. Reading wraps the text in a
 * StringReader and passes it, with the object YardHolder builds for the target type, to
 * SingletonHolder02911. Writing builds that object from the value's runtime type.
 */
namespace alleBex;


using Talnelia;

using Talnelia.Util.Exceptions;

internal static class XmlExtensions
{
    public static T FromXml<T>(this string xml, bool unescape = false, bool suppressErrors = false)
    {
        try
        {
            // The inner call takes its error flag from a StateCodes constant, not from
            // suppressErrors; the caller's flag only drives this method's own catch filter, which
            // returns default(T).
            return (T)FromXml(xml, AssemblyLookup.Invoke(typeof(T).TypeHandle), unescape, StateCodes.GetConstant(81048) != 0);
        }
        catch when (((suppressErrors ? 1 : 0) == StateCodes.GetConstant(81052) ? 1u : 0u) > (uint)StateCodes.GetConstant(81056))
        {
            return default(T);
        }
    }

    public static object FromXml(this string xml, System.Type type, bool unescape = false, bool suppressErrors = false)
    {
        try
        {
            if (xml == null)
            {
                // This throw is inside the try, so a null input goes through the same catch filter
                // as a read failure.
                throw ArgumentErrorHolder.Invoke(ResourceStrings.GetString(320960));
            }

            if (unescape)
            {
                xml = InstanceHolder02311.Invoke(xml);
            }

            using (System.IO.StringReader reader = SelfHolder116.Invoke(xml))
            {
                return SingletonHolder02911.Invoke(YardHolder.Invoke(type), reader);
            }

        }
        catch when (((suppressErrors ? 1 : 0) == StateCodes.GetConstant(81060) ? 1u : 0u) > (uint)StateCodes.GetConstant(81064))
        {
            return ObjectHolder.ObjectValue;
        }
    }

    public static string ToXml<T>(this T value)
    {
        using (System.IO.StringWriter stw = InstanceHolder036.Invoke())
        {
            // The runtime type is used rather than T, so a value held in a base-typed variable is
            // written as its own type; a null reference value throws here.
            DefaultInstanceHolder028.Invoke(YardHolder.Invoke(value.GetType()), stw, value);
            return RubySummit.Call(stw);
        }
    }

    public static void SaveXml(this object value, string path)
    {
        string xml = ToXml<object>(value);
        // Null or empty output leaves the disk untouched, and the directory is created only when
        // InstanceHolder06010 reports it as absent.
        if (TextUtilities.IsNullOrEmpty(xml))
        {
            return;
        }

        string directory = PathHolder.Invoke(path);
        if (!InstanceHolder06010.Invoke(directory))
        {
            StaticHolder12011.Invoke(directory);
        }

        FileWriterHolder.Invoke(path, xml);
    }
}

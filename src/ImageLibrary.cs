/*
 * Exposes a set of images as static read-only properties, each bound to one integer key. Reading a
 * property turns its key into a resource name through ResourceStrings.Get. GetImg then passes that
 * name, together with the resource set returned by IconResourceNames.Current(), to
 * ResourceLoader2.Load, and converts the loaded data with Sentinel080.ToImage. The class keeps no
 * state of its own, so every read repeats the whole chain, and the result depends on whichever
 * resource set is current at that moment.
 */
namespace alleBex
{
    /// <summary>
    /// Static and internal, so it serves as a lookup table inside the assembly and is never
    /// instantiated. Adding an image means adding one more property of the same shape with its own
    /// key.
    /// </summary>
    internal static class ImageLibrary
    {
        /// <summary>
        /// Every property loads through this method, so changing how images are found or converted
        /// is done here alone. The caller resolves the name; this method only supplies the current
        /// resource set and the conversion step.
        /// </summary>
        private static System.Drawing.Image GetImg(string name)
        {
            // IconResourceNames.Current() is called on every load and not stored. If it returns a
            // different set between two reads of the same property, those reads can yield images
            // from different sets. Nothing here checks or catches what Load or ToImage does with a
            // name that is not found, so any such outcome passes straight out to the property's
            // caller.
            return Sentinel080.ToImage(ResourceLoader2.Load(IconResourceNames.Current(), name));
        }

        /// <summary>
        /// The getter is expression-bodied, so the key is looked up afresh on every access and
        /// nothing is cached. Reading ImageResource142214 twice therefore performs two string
        /// lookups and two loads. Each property name's numeric suffix repeats the key it passes;
        /// keep the two equal when adding or editing entries.
        /// </summary>
        public static System.Drawing.Image ImageResource142214 => GetImg(ResourceStrings.Get(142214));
        public static System.Drawing.Image ImageResource142251 => GetImg(ResourceStrings.Get(142251));
        public static System.Drawing.Image ImageResource142280 => GetImg(ResourceStrings.Get(142280));
        public static System.Drawing.Image ImageResource142309 => GetImg(ResourceStrings.Get(142309));
        public static System.Drawing.Image ImageResource142338 => GetImg(ResourceStrings.Get(142338));
        public static System.Drawing.Image ImageResource142365 => GetImg(ResourceStrings.Get(142365));
        public static System.Drawing.Image ImageResource142398 => GetImg(ResourceStrings.Get(142398));
        public static System.Drawing.Image ImageResource142435 => GetImg(ResourceStrings.Get(142435));
        public static System.Drawing.Image ImageResource142466 => GetImg(ResourceStrings.Get(142466));
        public static System.Drawing.Image ImageResource142483 => GetImg(ResourceStrings.Get(142483));
        public static System.Drawing.Image ImageResource142506 => GetImg(ResourceStrings.Get(142506));
        public static System.Drawing.Image ImageResource142541 => GetImg(ResourceStrings.Get(142541));
        public static System.Drawing.Image ImageResource142568 => GetImg(ResourceStrings.Get(142568));
        public static System.Drawing.Image ImageResource142615 => GetImg(ResourceStrings.Get(142615));
        public static System.Drawing.Image ImageResource142630 => GetImg(ResourceStrings.Get(142630));
        public static System.Drawing.Image ImageResource142659 => GetImg(ResourceStrings.Get(142659));
        public static System.Drawing.Image ImageResource142680 => GetImg(ResourceStrings.Get(142680));
        public static System.Drawing.Image ImageResource142715 => GetImg(ResourceStrings.Get(142715));
        public static System.Drawing.Image ImageResource142746 => GetImg(ResourceStrings.Get(142746));
        public static System.Drawing.Image ImageResource142773 => GetImg(ResourceStrings.Get(142773));
        public static System.Drawing.Image ImageResource142794 => GetImg(ResourceStrings.Get(142794));
        public static System.Drawing.Image ImageResource142831 => GetImg(ResourceStrings.Get(142831));
        public static System.Drawing.Image ImageResource142878 => GetImg(ResourceStrings.Get(142878));
        public static System.Drawing.Image ImageResource142919 => GetImg(ResourceStrings.Get(142919));
        public static System.Drawing.Image ImageResource142952 => GetImg(ResourceStrings.Get(142952));
        public static System.Drawing.Image ImageResource142987 => GetImg(ResourceStrings.Get(142987));
        public static System.Drawing.Image ImageResource143026 => GetImg(ResourceStrings.Get(143026));
        public static System.Drawing.Image ImageResource143043 => GetImg(ResourceStrings.Get(143043));
        public static System.Drawing.Image ImageResource143098 => GetImg(ResourceStrings.Get(143098));
        public static System.Drawing.Image ImageResource143143 => GetImg(ResourceStrings.Get(143143));
        public static System.Drawing.Image ImageResource143186 => GetImg(ResourceStrings.Get(143186));
        public static System.Drawing.Image ImageResource143223 => GetImg(ResourceStrings.Get(143223));
        public static System.Drawing.Image ImageResource143258 => GetImg(ResourceStrings.Get(143258));
        public static System.Drawing.Image ImageResource143287 => GetImg(ResourceStrings.Get(143287));
        public static System.Drawing.Image ImageResource143304 => GetImg(ResourceStrings.Get(143304));
        public static System.Drawing.Image ImageResource143325 => GetImg(ResourceStrings.Get(143325));
        /// <summary>
        /// The keys are not in ascending order here, since 94757 sits between 143325 and 143364.
        /// Position in this list carries no meaning, so images should be reached only by property
        /// name.
        /// </summary>
        public static System.Drawing.Image ImageResource94757 => GetImg(ResourceStrings.Get(94757));
        public static System.Drawing.Image ImageResource143364 => GetImg(ResourceStrings.Get(143364));
        public static System.Drawing.Image ImageResource143399 => GetImg(ResourceStrings.Get(143399));
        public static System.Drawing.Image ImageResource143434 => GetImg(ResourceStrings.Get(143434));
        public static System.Drawing.Image ImageResource143459 => GetImg(ResourceStrings.Get(143459));
        public static System.Drawing.Image ImageResource143480 => GetImg(ResourceStrings.Get(143480));
        public static System.Drawing.Image ImageResource143495 => GetImg(ResourceStrings.Get(143495));
        public static System.Drawing.Image ImageResource143524 => GetImg(ResourceStrings.Get(143524));
        public static System.Drawing.Image ImageResource143559 => GetImg(ResourceStrings.Get(143559));
        public static System.Drawing.Image ImageResource143588 => GetImg(ResourceStrings.Get(143588));
        public static System.Drawing.Image ImageResource143623 => GetImg(ResourceStrings.Get(143623));
        public static System.Drawing.Image ImageResource143646 => GetImg(ResourceStrings.Get(143646));
        public static System.Drawing.Image ImageResource143671 => GetImg(ResourceStrings.Get(143671));
        public static System.Drawing.Image ImageResource143708 => GetImg(ResourceStrings.Get(143708));
        public static System.Drawing.Image ImageResource143745 => GetImg(ResourceStrings.Get(143745));
        public static System.Drawing.Image ImageResource143772 => GetImg(ResourceStrings.Get(143772));
        public static System.Drawing.Image ImageResource143807 => GetImg(ResourceStrings.Get(143807));
        public static System.Drawing.Image ImageResource143838 => GetImg(ResourceStrings.Get(143838));
        public static System.Drawing.Image ImageResource143865 => GetImg(ResourceStrings.Get(143865));
        public static System.Drawing.Image ImageResource143904 => GetImg(ResourceStrings.Get(143904));
        public static System.Drawing.Image ImageResource143939 => GetImg(ResourceStrings.Get(143939));
        public static System.Drawing.Image ImageResource143956 => GetImg(ResourceStrings.Get(143956));
        public static System.Drawing.Image ImageResource143987 => GetImg(ResourceStrings.Get(143987));
        public static System.Drawing.Image ImageResource144018 => GetImg(ResourceStrings.Get(144018));
        public static System.Drawing.Image ImageResource144045 => GetImg(ResourceStrings.Get(144045));
        public static System.Drawing.Image ImageResource144076 => GetImg(ResourceStrings.Get(144076));
        public static System.Drawing.Image ImageResource144093 => GetImg(ResourceStrings.Get(144093));
        /// <summary>
        /// The last entry follows the same pattern, so a new image goes after it as another
        /// property that calls GetImg with its own ResourceStrings key.
        /// </summary>
        public static System.Drawing.Image ImageResource144126 => GetImg(ResourceStrings.Get(144126));
    }
}

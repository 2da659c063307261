using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Document = Autodesk.Revit.DB.Document;
using View = Autodesk.Revit.DB.View;
using RevitApplication = Autodesk.Revit.ApplicationServices.Application;


namespace alleBex
{
    internal static partial class ActiveDocumentContext
    {
        private static AddInId revitAddInId;
        private static UIControlledApplication revitUIControlledApplication;
        private static RevitApplication revitApplication;
        private static UIApplication revitUIApplication;
        private static EventHub documentManager;
        private static bool isCurrentlyPerformingWorksharingSync;
        private static string revitVersion;
        private static string revitVersionBuild;
        private static string extensionName;
        private static string productNameAbbr;
        private static Assembly extensionAssembly;
        private static string extensionVersion;
        private static string extensionFile;
        private static string currentUserName;
        private static string userConfigurationDataPath;
        private static bool isInitialized;
        private static Action<string> logMessage;
        private static readonly Dictionary<string, string> expansionPathMarkers = SchemaLoader.Invoke();
        private static double minimumMeasurableDistance = StateCodes.GetDouble(86396);

        public static AddInId RevitAddInId
        {
            get { return revitAddInId; }
            internal set { revitAddInId = value; }
        }
        public static UIControlledApplication RevitUIControlledApplication
        {
            get { return revitUIControlledApplication; }
            internal set { revitUIControlledApplication = value; }
        }
        public static RevitApplication RevitApplication
        {
            get { return revitApplication; }
            internal set { revitApplication = value; }
        }
        public static UIApplication RevitUIApplication
        {
            get { return revitUIApplication; }
            internal set { revitUIApplication = value; }
        }
        public static IWin32Window MainWindowHandle
        {
            get
            {
                return StaticHolder061.Invoke() == null 
                    ? null 
                    : new NativeWindowWrapper(SelfInstanceHolder071.Call(StaticHolder061.Invoke()));
            }
        }
        public static View ActiveView 
            => ActiveUIDocument is UIDocument uiDocument ? StaticHolder0775.Invoke(uiDocument) : null;
        public static EventHub DocumentManager
        {
            get { return documentManager; }
            internal set { documentManager = value; }
        }


        public static void SetOwnerWindow()
        {
            if (MainWindowHandle == null) { return; }                                // abort is window reference is not set.

            SelectionSession.BringToFront(AmberLantern.Call(MainWindowHandle));
        }
        public static void FocusDocumentWindow()
        {
            var window = StateHolder61.Invoke();
            var mainWindowHandles = ChildWindowEnumerator.Call(window)
                .Where(window.isDocumentViewFrame).ToArray();

            if (Sequences.None(mainWindowHandles))
            {
                return;
            }

            var documentWindowHandle = mainWindowHandles
                .FirstOrDefault(candidateHandle => WindowTitleLength.Call(window, candidateHandle) > 0);

            if (SingletonHolder0065.Invoke(documentWindowHandle, IntPtr.Zero))
            {
                documentWindowHandle = mainWindowHandles[0];
            }

            SharedInstanceHolder018.Call(window, documentWindowHandle);
        }
        public static Document ActiveDocument
            => ActiveUIDocument is UIDocument uiDocument ? SelfHolder063.Invoke(uiDocument) : null;
        public static UIDocument ActiveUIDocument
            => StaticHolder061.Invoke() is UIApplication uiApp ? SelfHolder0123.Call(uiApp) : null;
        public static Document Document => ActiveDocument;
        public static Document Current => ActiveDocument;
        public static UIDocument SelectionChecks => ActiveUIDocument;
        public static bool IsCurrentlyPerformingWorksharingSync
        {
            get { return isCurrentlyPerformingWorksharingSync; }
            internal set { isCurrentlyPerformingWorksharingSync = value; }
        }
        public static string InstallationPath => SingletonHolder73.Invoke();
        public static string RevitVersion
        {
            get { return revitVersion; }
            internal set { revitVersion = value; }
        }
        public static string RevitVersionBuild
        {
            get { return revitVersionBuild; }
            internal set { revitVersionBuild = value; }
        }
        public static string ExtensionName
        {
            get { return extensionName; }
            internal set { extensionName = value; }
        }
        public static string ProductFolderPath => ProductFolderSource.Invoke();
        public static string ProductNameAbbr
        {
            get { return productNameAbbr; }
            set { productNameAbbr = value; }
        }
        public static Assembly ExtensionAssembly
        {
            get { return extensionAssembly; }
            internal set { extensionAssembly = value; }
        }
        public static string ExtensionVersion
        {
            get { return extensionVersion; }
            internal set { extensionVersion = value; }
        }
        public static string ExtensionFile
        {
            get { return extensionFile; }
            internal set { extensionFile = value; }
        }
        public static string CurrentUserName
        {
            get { return currentUserName; }
            set { currentUserName = value; }
        }
        public static string UserConfigurationDataPath
        {
            get { return userConfigurationDataPath; }
            internal set { userConfigurationDataPath = value; }
        }
        /// <summary>
        /// How numbers in names and texts are read.
        /// </summary>
        public static NumberStyles NumberStyle => NumberStyles.Float;
        public static string ExtensionFolderPath => ExtensionFolderSource.Invoke(SharedHolder016.Invoke());
        internal static Dictionary<string, string> ExpansionPathMarkers => expansionPathMarkers;
        public static string ExpandPathMarkers(string path)
        {
            if (path == null) path = "";
            SequenceHelpers.ForEach(
                SelfHolder0842.Invoke().Where(
                    marker =>
                        TextUtilities.StartsWith(path,
                            InstanceHolder0724.Invoke(ref marker))),
                marker =>
                {
                    path = TextUtilities.Replace(path, InstanceHolder0724.Invoke(ref marker),
                        StateHolder82.Invoke(ref marker));
                });
            return path;
        }

        public static string ContractPathMarkers(string path)
        {
            if (path == null) path = "";
            SequenceHelpers.ForEach(
                SelfHolder0842.Invoke().Where(
                    marker =>
                        TextUtilities.AreEqual(path,
                            StateHolder82.Invoke(ref marker)) ||
                        TextUtilities.StartsWith(path,
                            StateHolder82.Invoke(ref marker) +
                            System.IO.Path.DirectorySeparatorChar)),
                marker =>
                {
                    path = DefaultInstanceHolder105.Invoke(InstanceHolder0724.Invoke(ref marker),
                        StaticHolder962.Call(path,
                        StaticHolder305.Call(
                            StateHolder82.Invoke(ref marker))));
                });
            return path;
        }
        internal static bool IsInitialized
        {
            get { return isInitialized; }
            set { isInitialized = value; }
        }
        public static void Initialize(UIControlledApplication application, string extensionName, Assembly extensionAssembly, string dataPath)
        {
            if (StaticHolder206.Invoke()) return;
            StaticHolder793.Invoke(
#if DEBUG
            true
#else
            false
#endif
                );
            Holder0232.Invoke(SelfHolder0543.Call(application));
            FissureHolder.Invoke(application);
            PsiHolder2.Invoke(extensionName);
            SelfHolder036.Invoke(SelfHolder1172.Call(InstanceHolder05310.Call(application)));
            InstanceHolder94.Invoke(Holder1053.Invoke(SingletonHolder0258.Invoke(), ResourceStrings.Get(21570), StaticHolder0542.Call(InstanceHolder05310.Call(application))));
            StaticHolder14.Invoke(extensionAssembly);
            ExtensionVersionHolder.Invoke(new AssemblyInfo(ExtensionAssemblyHolder.Invoke()).VersionText);
            CrimsonSummit.Invoke(InstanceHolder03911.Call(ExtensionAssemblyHolder.Invoke()));
            StaticHolder0993.Invoke(dataPath);
            StaticHolder12011.Invoke(Haven.Invoke());
            char[] separators = CharArrayFactory.NewCharArray(1);
            separators[0] = '.';
            InstanceHolder434.Invoke(
                StaticHolder11310.Invoke(
                    DelayedCallbackQueue.Call(ProductFolderPath, separators, System.StringSplitOptions.RemoveEmptyEntries).Select(
                                part => part[0]).ToArray()));
            StartupServices.Start();
            SharedHolder102.Invoke(new EventHub(application, ErrorHandlerHolder2.ErrorHandler));
            Holder28.Call(SelfHolder0842.Invoke(), ResourceStrings.Get(323035), ExtensionFolderPath);
            SlotHolder108.Call(InstanceHolder05310.Call(application), (sender, e) =>
            {
                InstanceHolder11.Invoke(ApplicationConverter.CastToApplication(sender));
                SingletonHolderSeven3.Invoke(TextUtilities.Combine(CacheWarmer2.Invoke(), ProtectedHolderOne.Call(CedarGate.Invoke())));

                if (TextUtilities.IsEmpty(CacheWarmer2.Invoke()))
                {
                    SingletonHolderSeven3.Invoke(StaticHolder06111.Invoke());
                    RetryHelper.TryWithRetry(() =>
                    {
                        SingletonHolderSeven3.Invoke(Holder1053.Invoke(CacheWarmer2.Invoke(), ResourceStrings.Get(401768), MessageArgumentHolder.Invoke()));
                    }, null, null, StateCodes.GetConstant(138532), StateCodes.GetConstant(138536));
                }
            });
            Lantern3.Call(application, (sender, e) =>
            {
                if (StaticHolder061.Invoke() == null)
                {
                    if (InstanceHolder454.Call(e) != null)
                    {
                        HolderSeventeen.Invoke(CycleSentinel.Invoke(SocketPool.Invoke(InstanceHolder454.Call(e))));
                    }
                }
            });
            EventHub startedHub = SingletonHolder0014.Invoke();
            FamilyRecord[] startedKinds = FamilyRecordArrayFactory.NewFamilyRecordArray(1);
            startedKinds[0] = FamilyRecord.SynchronizingWithCentral;
            startedHub.ForKinds(startedKinds).Subscribe(args => InstanceHolderFour.Invoke(true));
            EventHub endedHub = SingletonHolder0014.Invoke();
            FamilyRecord[] endedKinds = FamilyRecordArrayFactory.NewFamilyRecordArray(1);
            endedKinds[0] = FamilyRecord.SynchronizedWithCentral;
            IDisposable endedSubscription =
                endedHub.ForKinds(endedKinds)
                    .Subscribe(args => InstanceHolderFour.Invoke(false));
        }
        public static void SetCulture(CultureInfo culture)
        {
            InstanceHolder0604.Invoke(culture);
            ConstantHolder094.Invoke(culture);
            SingletonHolder0282.Call(InstanceHolder82.Invoke(), culture);
            SingletonHolder0123.Call(InstanceHolder82.Invoke(), culture);
        }

        public static string BuildExpansionPathMarkers(out Dictionary<string, string> pathMarkers)
        {
            Dictionary<string, string> dictionary = SchemaLoader.Invoke();
            Holder28.Call(dictionary, ResourceStrings.Get(323066), InstanceHolder1103.Call(UserFolderSource.Invoke()));
            Holder28.Call(dictionary, ResourceStrings.Get(323121), InstanceHolder1103.Call(FilterChain.Invoke()));
            Holder28.Call(dictionary, ResourceStrings.Get(323180), InstanceHolder1103.Call(SingletonHolder0483.Call(InstanceHolder82.Invoke())));
            Holder28.Call(dictionary, ResourceStrings.Get(323209), InstanceHolder1103.Call(Bowsprit.Call(InstanceHolder82.Invoke())));
            pathMarkers = dictionary;
            return SequenceHelpers.JoinWith(
                pathMarkers.Select(marker => StateHolder82.Invoke(ref marker)).Distinct(),
                ResourceStrings.Get(127411));
        }

        public static double MinimumMeasurableDistance
        {
            get { return minimumMeasurableDistance; }
            set { minimumMeasurableDistance = value; }
        }
        public static Action<string> LogMessage
        {
            get
            {
                return logMessage;
            }

            set
            {
                logMessage = value;
            }
        }
    }
}

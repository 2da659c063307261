namespace alleBex.Core.Properties
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal sealed class Resources
    {
        internal static string ERROR_BLANK => "";
        internal static string FamilyBrowserFileGenerateStarted => "";
        internal static string Validation_Required => "";
        internal static string ContentLibraryFileExtension => "";
        internal static string ExcelFileFilter => "";
        internal static string FamilyBrowserDefinitionFile => "";
        internal static string FamilyBrowserDefinitionFileCreated => "";
        internal static string FamilyBrowserDefinitionFileLogPrefix => "";
        internal static string FamilyBrowserDefinitionFileSaveTitle => "";
        internal static string FamilyBrowserFileGenerateCancelled => "";
        internal static string FamilyBrowserFileGenerateFinished => "";
        internal static string FamilyBrowserFileGenerateMessage => "";
        internal static string FamilyBrowserLibraryCreatedMessage => "";
        internal static string FamilyBrowserLibraryLocationRequired => "";
        internal static string FamilyBrowserLibraryName => "";
        internal static string FamilyBrowserUseLibraryLocationQuestion => "";
        internal static string SortableNumberFormat => "";
        internal static string GenerateExcelFileConfirmation => "";
        internal static string ExceptionShowInError => "";
        internal static string LoadTypesTransactionName => "";
        internal static string strTitle => "";
        internal static System.Drawing.Image ExcelImage => null;
    }
}

/*
 * A Revit external command, with manual transaction and regeneration, that opens the system family
 * configuration form as a modal dialog. Its ribbon text, tooltip, title and icon all come from
 * resource lookups. Execute creates the form, binds it, prepares it for display, shows it over
 * Revit's main window and then disposes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraTab;
using alleBex.Core.Revit.SystemFamilies.Forms;

#nullable disable
namespace alleBex
{
  [Regeneration(RegenerationOption.Manual)]
  [Transaction(TransactionMode.Manual)]
  internal sealed class SystemFamilyConfigurationCommand : CommandBase2
  {
    internal static string HelpLinkUrl { get; set; }

    internal static Func<SystemFamilyConfigurationForm, XtraTabPage[]> GetSystemTypeApplicableTabs { get; set; }

    // The first commit hides the form's text; it is not recovered: it yields the empty string.
    private static string FormBindings => "";

    protected override string ButtonText
    {
      get
      {
        return SingletonHolder0904.GetValue();
      }
    }

    protected override string ButtonToolTip
    {
      get
      {
        return InstanceHolder234.GetValue();
      }
    }

    public override string Title
    {
      get
      {
        return SingletonHolder1194.GetValue();
      }
    }

    public override Stream IconResource
    {
      get
      {
        // The icon stream is read from the assembly that IconResourceNames returns, under a
        // resource name looked up by key.
        return ResourceLoader2.GetStream(IconResourceNames.GetAssembly(), ResourceStrings.Get(43076));
      }
    }

    protected override Result Execute(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      SystemFamilyConfigurationForm familyConfigurationForm = ConfigurationFormFactory.CreateForm();
      try
      {
        Tag16.Bind(familyConfigurationForm, FormBindings);
        // The form is prepared with this command and a constant-derived flag before it is shown
        // modally.
        ControlBindings.ShowForm(familyConfigurationForm, this, StateCodes.GetConstant(7308) != 0);
        // Revit's main window handle is passed as the owner of the dialog.
        DialogResult dialogResult = InstanceHolder03110.ShowDialog(familyConfigurationForm, ActiveDocumentContext.MainWindowHandle);
        // The returned result comes from a constant and does not depend on how the dialog was
        // closed.
        return (Result) StateCodes.GetConstant(7312);
      }
      finally
      {
        // Disposal sits in finally, so the form is released even when binding or showing it
        // throws.
        if (familyConfigurationForm != null)
        {
          DisposeHelper.DisposeObject(familyConfigurationForm);
        }
      }
    }
  }
}

/*
 * A Revit external command that shows the system family placement form and, when the user confirms
 * a valid element type, posts a placement request for it. The dialog result is compared with a
 * state constant. Only a selected element that casts to ElementType and passes the validity check
 * leads to the request. Each path returns its own constant-derived Result, and an
 * ArgumentException is logged and shown to the user instead of propagating.
 */
using System;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraTab;
using alleBex.Core.Revit.SystemFamilies.Forms;

#nullable disable
namespace alleBex
{
  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]
  internal sealed class SystemFamilyPlacementCommand : CommandBase2
  {
    internal static string HelpLinkUrl { get; set; }

    internal static string[] ParameterPrefixes { get; set; }

    internal static Func<SystemFamilyPlacementForm, (XtraTabPage, PlaceSystemFamilyTypeDataBase)[]> GetSystemFamilyTypePlacements { get; set; }

    protected override string ButtonText
    {
      get
      {
        return FormValidator.GetValue();
      }
    }

    protected override string ButtonToolTip
    {
      get
      {
        return ButtonToolTipResources.GetValue();
      }
    }

    public override string Title
    {
      get
      {
        return StateHolder131.GetValue();
      }
    }

    public override Stream IconResource
    {
      get
      {
        return ResourceLoader2.GetStream(IconResourceNames.GetAssembly(), ResourceStrings.Get(43027));
      }
    }

    protected override Result Execute(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      try
      {
        SystemFamilyPlacementForm form = InstanceHolder0314.CreateForm();
        try
        {
          ControlBindings.ShowForm(form, this, StateCodes.GetConstant(7288) != 0);
          // Only a dialog result equal to this constant leads to placement; any other way of
          // closing falls through to the default result.
          if ((int) InstanceHolder0937.ShowDialog(form) == StateCodes.GetConstant(7292))
          {
            ElementType elementType = ElementTypeConverter.TryCastToElementType(Holder0843.GetSelectedElement(form));
            // Both the cast and the validity check must succeed, otherwise control falls through
            // to the default result.
            if (elementType != null && StaticHolder0253.IsValid(elementType))
            {
              // The selected element is read and cast again for the request, which targets the
              // active UI document taken from the command data.
              ElementRegistrar.PostPlacementRequest(SelfHolder0123.GetActiveUIDocument(InstanceHolder01811.GetApplication(commandData)), ElementTypeCaster.CastToElementType(Holder0843.GetSelectedElement(form)));
              return (Result) StateCodes.GetConstant(7300);
            }
          }
          // Reached when the dialog was not confirmed or the selection was not a valid element
          // type.
          return (Result) StateCodes.GetConstant(7296);
        }
        finally
        {
          // The inner finally disposes the form before the outer catch runs, even when an
          // exception occurs.
          if (form != null)
            DisposeHelper.DisposeObject(form);
        }
      }
      catch (ArgumentException ex)
      {
        // An ArgumentException from creating, showing or posting is logged, its message is shown
        // to the user and it maps to its own result code; other exceptions propagate.
        LogManager.GetInstance().Error(ex);
        MessageDialog.Show(ExceptionDetails.GetMessage(ex), MessageIcons.Value);
        return (Result) StateCodes.GetConstant(7304);
      }
    }
  }
}

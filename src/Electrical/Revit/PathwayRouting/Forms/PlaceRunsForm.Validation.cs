using System;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Electrical.Revit.PathwayRouting.Forms
{
	internal sealed partial class PlaceRunsForm
	{
		/// <summary>
		///   Applies the shared dialog setup, with the help file that the help button opens.
		/// </summary>
		/// <param name="helpFile">The help file.</param>
		private void InitializeValidatableForm(string helpFile)
		{
			ControlBindings.ShowForm(this, null, helpFile, true);
		}

		/// <summary>
		///   Adds the form's own check to those an OK close must pass, and enables the action bar
		///   that the designer leaves disabled until the form is set up.
		/// </summary>
		/// <param name="isValid">The form's own check.</param>
		private void FinalizeValidatableFormInitialization(Func<bool> isValid)
		{
			FormValidator.Rules.Add(isValid);
			foreach (ConfigurationFormAction action in Controls.OfType<ConfigurationFormAction>())
			{
				action.Enabled = true;
			}
		}
	}
}

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase
    {
        /// <summary>
        /// Carries the selected profile's index into the steps that run after a profile name has
        /// been asked for.
        /// </summary>
        private sealed class ProfileSelectedPredicate
        {
            private readonly HangerFamiliesConfigurationBase form;

            public int currentlySelectedProfileIndex;

            public ProfileSelectedPredicate(HangerFamiliesConfigurationBase form)
            {
                this.form = form;
            }

            /// <summary>
            /// Adds a default profile under the new name.
            /// </summary>
            internal void AddProfileAndGetIndexForPostProcess(string name)
            {
                HangerFamiliesConfigurationProfileBase profile = form.GetDefaultProfile();
                profile.Name = name;
                form.Profiles.Add(profile);
            }

            internal void RenameProfileAndGetIndexForPostProcess(string name)
            {
                form.Profiles[currentlySelectedProfileIndex].Name = name;
            }

            /// <summary>
            /// Adds a copy of the selected profile under the new name.
            /// </summary>
            internal void CopyProfileAndGetIndexForPostProcess(string name)
            {
                HangerFamiliesConfigurationProfileBase profile = form.GetDefaultProfile();
                form.CopyProfileSettings(form.Profiles[currentlySelectedProfileIndex], profile);
                profile.Name = name;
                form.Profiles.Add(profile);
            }
        }
    }
}

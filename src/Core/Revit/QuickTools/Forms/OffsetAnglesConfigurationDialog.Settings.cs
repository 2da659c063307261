using System.Linq;

namespace alleBex.Core.Revit.QuickTools.Forms
{
	internal sealed partial class OffsetAnglesConfigurationDialog : IConfigurable<OffsetConfigurationData>
	{
		private OffsetConfigurationData settings = new OffsetConfigurationData();

		/// <summary>
		/// The offset configuration: the angles come from the grid, the other settings stay as
		/// they were given.
		/// </summary>
		public OffsetConfigurationData Settings {
			get {
				this.settings.Angles = this.Angles.Select(customAngle => customAngle.Angle).ToArray();
				return this.settings;
			}
			set {
				this.settings = value;
				this.Angles.Clear();
				foreach (var angle in value.Angles) {
					this.Angles.Add(new CustomAngle { Angle = angle });
				}
			}
		}
	}
}

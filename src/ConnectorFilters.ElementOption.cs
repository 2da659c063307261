/*
 * Defines a twelve-value enum nested in the partial ConnectorFilters class.
 */
namespace alleBex
{
	internal static partial class ConnectorFilters
	{
		public enum ElementOption
		{
			/// <summary>
			/// Values are implicit, running from 0 through 11.
			/// </summary>
			Option0,
			Option1,
			Option2,
			Option3,
			Option4,
			Option5,
			Option6,
			Option7,
			Option8,
			Option9,
			Option10,
			Option11
		}
	}
}

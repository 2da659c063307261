/*
 * Names sixteen int-backed event states, numbered consecutively from 0 to 15.
 */
namespace alleBex
{
	//--------------------------------------------------------------------------------------------------
	internal enum FamilyRecord : int
	{
		Closed = 0,
		Closing = 1,
		Created = 2,
		Creating = 3,
		Opened = 4,
		Opening = 5,
		Printed = 6,
		Printing = 7,
		/// <summary>
		/// Saved and SavedAs take 8 and 9, so odd versus even values do not reliably separate
		/// finished states from in-progress ones.
		/// </summary>
		Saved = 8,
		SavedAs = 9,
		Saving = 10,
		SavingAs = 11,
		SynchronizedWithCentral = 12,
		SynchronizingWithCentral = 13,
		FamilyLoaded = 14,
		FamilyLoading = 15,
	}
}

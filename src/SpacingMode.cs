/*
 * Internal enum offering two spacing choices: center-to-center (0) and edge-to-edge (1).
 */
namespace alleBex
{
	internal enum SpacingMode
	{
		CenterToCenter = 0,
		EdgeToEdge = 1,
	}
}

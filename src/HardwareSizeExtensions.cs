/*
 * Converts a rod hardware size enum value to its nominal diameter in inches.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class HardwareSizeExtensions
    {
        internal static double ToInches(this HardwareSize hardwareSize)
        {
            double result;
            // Each supported size maps to its fractional inch value, for example Size_3_8 gives
            // 3/8 = 0.375.
            switch (hardwareSize)
            {
                case HardwareSize.Size_1_4:
                    result = 0.25;
                    break;
                case HardwareSize.Size_3_8:
                    result = 0.375;
                    break;
                case HardwareSize.Size_1_2:
                    result = 0.5;
                    break;
                // Any other enum value, including an undefined cast integer, throws instead of
                // returning a default.
                default:
                    throw ExceptionFactory2.Create(MessageFormatter2.Format("Rod size '", hardwareSize, "' was not specified in an enumerated value"));
            }

            return result;
        }
		
    }
}

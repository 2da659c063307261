/*
 * Declares a four-argument try-style delegate that returns success and writes its result through
 * out.
 */
namespace alleBex {
	internal delegate bool TryLookupHandler<in TFirst, in TSecond, in TThird, in TFourth, ValidationResult>(TFirst arg1, TSecond arg2, TThird arg3, TFourth arg4, out ValidationResult result);
}

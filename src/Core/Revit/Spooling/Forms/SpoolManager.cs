/*
 * Declares an internal form type that adds no members beyond its ValidatableForm base.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
    internal class SpoolManager : ValidatableForm
    {
        public SpoolManager()
        {
        }
    }
}

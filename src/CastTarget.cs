/*
 * Declares an ITextBase contract for attaching items, resolving keys and reporting readiness.
 */
namespace alleBex
{
    internal interface CastTarget : ITextBase
    {
        void Attach(ITextBase item);


        string Resolve(string key);


        bool IsReady
        {
            get;
        }

   }
}

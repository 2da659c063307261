using Xunit;

// The stand-ins keep session state in statics (pick queue, dialog answers, active document), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

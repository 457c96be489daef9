// The query-string encoding shares one cipher object across its callers; the test classes that
// call it run one after another, as the hosted site's own requests are served here.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

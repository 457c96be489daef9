// The test classes run one after another: started together, their first calls into the core library
// now and then brought down Mono's test host before any test ran.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

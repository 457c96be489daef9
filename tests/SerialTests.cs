// Every test project: the test classes run one after another. Started together under Mono, their first
// calls now and then brought down the test host before any test ran (seen in Obrefen.CWW.CWWLib and Obrefen.Installer.Platform).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

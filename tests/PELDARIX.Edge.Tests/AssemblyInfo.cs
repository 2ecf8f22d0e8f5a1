// The installer writes to one machine-wide storage folder and the console is captured per run,
// so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

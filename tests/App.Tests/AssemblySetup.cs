using Xunit;

// Forms, the stand-in hosts and the registry are process-wide: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

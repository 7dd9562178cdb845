using Xunit;

// Every test drives real windows on one UI thread, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

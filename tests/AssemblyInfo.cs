using Xunit;

// The tests share the config files under the test output folder and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

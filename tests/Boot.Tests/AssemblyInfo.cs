using Xunit;

// The tests share the device root's \Windows folder (this machine's /Windows): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// The tests share one X display, and their clicks land on whatever shell is in front: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

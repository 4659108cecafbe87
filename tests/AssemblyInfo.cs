using Xunit;

// The tests share the registry, the clipboard and one X display: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit.Sdk;
using Xunit.v3;

// The tests share the registry, the clipboard and one X display: run them one at a time.
[assembly: Parallelization(Mode = ParallelMode.None)]

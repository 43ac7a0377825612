using Xunit;

// The engine stand-in, like Unity, has one scene and one clock: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

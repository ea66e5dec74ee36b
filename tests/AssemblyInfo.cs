using Xunit;

// The engine stand-in, the frame loop and the root context are process-wide, as in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

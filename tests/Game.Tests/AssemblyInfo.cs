// The tests share the engine stand-in's scene, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

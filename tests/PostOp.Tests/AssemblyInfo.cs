// The tests share static state (the container, the Application), so they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

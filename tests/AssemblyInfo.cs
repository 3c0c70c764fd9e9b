// The game's state is static and its players run in real time: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

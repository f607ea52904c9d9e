using Xunit;

// The session, the error code and the controller are static state shared by the tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

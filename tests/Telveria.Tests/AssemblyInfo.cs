using Xunit;

// The tests share one Firebird server, Mono's one Windows Forms thread and loopback ports: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

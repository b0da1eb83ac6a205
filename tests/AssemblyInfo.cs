using Xunit;

// The program keeps its state in statics, one database file and open windows: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

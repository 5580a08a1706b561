using Xunit;

// The program keeps its settings, licence and database in static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

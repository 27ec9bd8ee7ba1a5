using Xunit;

// The program keeps its state in statics (paths, loaded system, open dialogs): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

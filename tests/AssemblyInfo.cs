using Xunit;

// The frame stand-in's dialogs, the always view Helper publishes and the controls' culture are
// process-wide: tests that set them must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// The parts keep their settings in the app domain: tests that set them must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The OCT viewer tests change the working directory and the viewer tests hold port 4322:
// test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The tests share process-wide state (WELNERO_BACKEND_URL, the stand-in device's files), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

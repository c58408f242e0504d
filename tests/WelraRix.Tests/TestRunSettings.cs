using Xunit;

// The client's tests share its static session (App), the server stand-in and the X display, so the
// test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

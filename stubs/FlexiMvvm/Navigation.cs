// Stand-in for FlexiMvvm (FlexiMvvm.Navigation), written from the project's calls.
namespace FlexiMvvm.Navigation
{
    /// <summary>
    /// How a navigation shows the screen it opens.
    /// </summary>
    public enum NavigationAnimation
    {
        /// <summary>The current screen slides down and reveals the one below.</summary>
        SlideDownReveal
    }
}

// Stand-in for FlexiMvvm (FlexiMvvm.Configuration), written from the project's calls.
namespace FlexiMvvm.Configuration
{
    /// <summary>The library's app-wide settings, set once by the app's start.</summary>
    public sealed class FlexiMvvmConfig
    {
        public static FlexiMvvmConfig Instance { get; } = new FlexiMvvmConfig();

        /// <summary>Whether property changes are raised app-wide (the apps turn this off at start).</summary>
        public bool RaisePropertyChanged { get; private set; } = true;

        public void ShouldRaisePropertyChanged(bool value)
        {
            RaisePropertyChanged = value;
        }
    }
}

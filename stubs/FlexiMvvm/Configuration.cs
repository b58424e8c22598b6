// Stand-in for FlexiMvvm (FlexiMvvm.Configuration: the library-wide settings object), written from the project's calls.
namespace FlexiMvvm.Configuration
{
    /// <summary>
    /// The one settings object of the library; the apps' start turns property-change raising off
    /// because their woven setters raise the change themselves.
    /// </summary>
    public sealed class FlexiMvvmConfig
    {
        private FlexiMvvmConfig()
        {
        }

        public static FlexiMvvmConfig Instance { get; } = new FlexiMvvmConfig();

        public bool RaisePropertyChanged { get; private set; } = true;

        public void ShouldRaisePropertyChanged(bool shouldRaise)
        {
            RaisePropertyChanged = shouldRaise;
        }
    }
}

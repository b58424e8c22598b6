/*
 * Fixed feature switches: favoriting is on, while SMS notifications and custom tags stay false.
 */
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Mitenex.Presentation.ViewModels
{
    public class ToggleFeatureConfig : IToggleFeatureConfig
    {
        public bool EnableProductFavoriting { get; } = true;

        public bool EnableSmsNotifications { get; }

        public bool EnableProductCustomTag { get; }
    }
}

/*
 * Fixed feature switches: favoriting and custom tags off, SMS notifications on.
 */
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels
{
	public class ToggleFeatureConfig : IToggleFeatureConfig
	{
		public bool EnableProductFavoriting => false;

		public bool EnableProductCustomTag => false;

		public bool EnableSmsNotifications => true;
	}
}

/*
 * Read-only switches for SMS notifications, product favoriting and product custom tags.
 */
namespace WelneRo.Framework.Presentation.Views
{
	public interface IToggleFeatureConfig
	{
		bool EnableSmsNotifications { get; }
		
		bool EnableProductFavoriting { get; }
		
		bool EnableProductCustomTag { get; }
	}
}

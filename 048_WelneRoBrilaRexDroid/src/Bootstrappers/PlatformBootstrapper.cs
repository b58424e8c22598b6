/*
 * Adds Android-specific registrations to the shared bootstrapper config during the registration
 * pass. After the base registration it sets up dependencies and maps theme names and activity
 * types to Android style resources. It also supplies the fragment factory for the order review
 * rewards section. Finally it hands ImageSourceMapper a callback that maps image names to drawable
 * and mipmap resource ids.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.Rewards.ReferFriend;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Theme;
using WelneRo.BrilaRex.Droid.Views.Order.Components.AvailableRewards;
using System.Collections.Generic;
using ImageDescriptor = WelneRo.BrilaRex.Presentation.ViewModels.Shared.ImageDescriptor;

namespace WelneRo.BrilaRex.Droid.Bootstrappers
{
	public partial class PlatformBootstrapper : BootstrapperBase
	{
		public override void Register(BootstrapperConfig config)
		{
			base.Register(config);

			IServiceCollection serviceCollection = config.GetServiceCollection();
			ISimpleIoc simpleIoc = config.GetSimpleIoc();

			SetupDependencies(serviceCollection, simpleIoc);
			SetupTheme();

			// The lambda builds a new AvailableRewardsFragment each time the factory is invoked.
			RewardsSectionOrderReviewFactory.SetFactoryMethod(() => AvailableRewardsFragment.NewInstance());

			// Passes the method itself, so ImageSourceMapper decides when to call it with the
			// dictionary to fill.
			ImageSourceMapper.RegisterImagesSources(SetupImagesSources);
		}

		private void SetupTheme()
		{
			// Themes are keyed two ways: by a string name here, and by activity type below.
			// NewRewardsActivity reuses the same style as the "Rewards" key.
			ThemeManager.SetTheme("Rewards", Resource.Style.AppTheme_Rewards);
			ThemeManager.SetTheme("RewardsBarcodeScanner", Resource.Style.AppTheme_RewardsBarcodeScanner);
			ThemeManager.SetTheme("Order", Resource.Style.AppTheme_Order);
			ThemeManager.SetTheme("OrderConfirmation", Resource.Style.AppTheme_OrderConfirmation);
			ThemeManager.SetTheme("NewFeatures", Resource.Style.AppTheme_NewFeatures);
			ThemeManager.SetTheme("Flyout", Resource.Style.AppTheme_Flyout);
			ThemeManager.SetTheme("Account", Resource.Style.AppTheme_Account);
			ThemeManager.SetTheme("FeeDetails", Resource.Style.AppTheme_FeeDetails);
			ThemeManager.SetTheme("UpsellPicker", Resource.Style.AppTheme_UpsellPicker);
			ThemeManager.SetTheme("LocationList", Resource.Style.AppTheme_LocationList);
			ThemeManager.SetTheme("SelectCar", Resource.Style.AppTheme_SelectCar);

			ThemeManager.SetActivityTheme<RewardDetailsActivity>(Resource.Style.AppTheme_RewardDetails);
			ThemeManager.SetActivityTheme<ReferFriendActivity>(Resource.Style.AppTheme_ReferFriend);
			ThemeManager.SetActivityTheme<BrilaRex.Droid.Views.NewRewards.NewRewardsActivity>(Resource.Style.AppTheme_Rewards);
		}
		 
		private void SetupImagesSources(IDictionary<string, int> imageResources)
		{
			// Indexer assignment replaces any entry already stored under the same name instead of
			// raising a duplicate-key error.
			imageResources[ImageDescriptor.McaImage.ImageName] = Resource.Mipmap.logo;
			imageResources[ImageDescriptor.PlateImage.ImageName] = Resource.Drawable.bg_menu_half_cicrcle;
			imageResources[ImageDescriptor.NoLocationImage.ImageName] = Resource.Drawable.img_no_restaurant;
			imageResources[ImageDescriptor.McaRewardsImage.ImageName] = Resource.Mipmap.manager_with_gift;
			imageResources[ImageDescriptor.SpecialoOfferPlateImage.ImageName] = Resource.Drawable.sides;
			imageResources[ImageDescriptor.NewRewardsFirstImage.ImageName] = Resource.Drawable.img_new_reward_1;
			imageResources[ImageDescriptor.NewRewardsSecondImage.ImageName] = Resource.Drawable.img_new_reward_2;
			imageResources[ImageDescriptor.NewRewardsThirdImage.ImageName] = Resource.Drawable.img_new_reward_3;
		}
	}
}

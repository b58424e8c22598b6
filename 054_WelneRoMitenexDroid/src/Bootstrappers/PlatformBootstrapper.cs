/*
 * Registers platform services and themes during application startup by extending the base
 * bootstrapper's registration. Register runs the base registration first, then passes the
 * configuration's service collection and simple container to SetupDependencies, then records theme
 * values with ThemeManager. Last, it sets the factory for the order review rewards section.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Theme;
using WelneRo.Mitenex.Droid.Views.NewFeatures;
using WelneRo.Mitenex.Droid.Views.Order.AvailableRewards;
using WelneRo.Framework.Presentation.Views.Rewards.EarnPoints;
using WelneRo.Framework.Presentation.Views.Rewards.ReferFriend;
using WelneRo.Mitenex.Droid.Views.Rewards.LoyaltyProgramDetails;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using AndroidX.Fragment.App;

namespace WelneRo.Mitenex.Droid.Bootstrappers
{
	public partial class PlatformBootstrapper : BootstrapperBase
	{
		public override void Register(BootstrapperConfig config)
		{
			// Base registration runs first, so platform setup below can build on what it
			// registers.
			base.Register(config);

			// Both containers come from the same configuration object and go to SetupDependencies
			// together.
			var serviceCollection = config.GetServiceCollection();
			var simpleIoc = config.GetSimpleIoc();

			SetupDependencies(serviceCollection, simpleIoc);
			SetupTheme();

			// Setup dependency for Order Review
			RewardsSectionOrderReviewFactory.SetFactoryMethod(() => AvailableRewardsFragment.NewInstance());
		}

		private void SetupTheme()
		{
			// Screen names are mapped to integer theme values, which are passed to ThemeManager
			// unchanged.
			ThemeManager.SetTheme("Rewards", 2131820786);
			ThemeManager.SetTheme("RewardsHistory", 2131820785);
			ThemeManager.SetTheme("RewardsBarcodeScanner", 2131820782);
			ThemeManager.SetTheme("Order", 2131820781);
			ThemeManager.SetTheme("OrderConfirmation", 2131820780);
			ThemeManager.SetTheme("Account", 2131820771);
			ThemeManager.SetTheme("Menu", 2131820778);
			ThemeManager.SetTheme("Flyout", 2131820773);
			ThemeManager.SetTheme("UpsellPicker", 2131820789);
			ThemeManager.SetTheme("FeeDetails", 2131820772);
			ThemeManager.SetTheme("SelectCar", 2131820788);

			// These themes are keyed by activity type instead of by a string name.
			ThemeManager.SetActivityTheme<EarnPointsActivity>(2131820784);
			ThemeManager.SetActivityTheme<ReferFriendActivity>(2131820787);
			ThemeManager.SetActivityTheme<NewFeaturesActivity>(2131820779);
			ThemeManager.SetActivityTheme<LoyaltyProgramDetailsActivity>(2131820777);
		}
	}
}

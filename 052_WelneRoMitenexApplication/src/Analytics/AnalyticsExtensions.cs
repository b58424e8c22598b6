/*
 * Extension methods on IAnalytics that each turn one user action into a tracked analytics event.
 * Each method asks service.EventFactory to build an event under a name from
 * MitenexAnalyticsConstants. It chains builder calls that attach the guest state, the user id,
 * mostly a screen name, and any item, category or type the caller supplies. It then hands the
 * result to service.Tracker.TrackEvent. Two methods also write one extra parameter straight into
 * Params by key. Null-conditional access on the service, the factory, the built event and the
 * tracker turns a call into a silent no-op when any of them is null.
 */
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.Mitenex.Application.Analytics
{
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Reports a main navigation tap. Unlike the other methods, the item name is written into
        /// Params under the literal key item_name after the builder chain, rather than through
        /// AddItemNameParameters.
        /// </summary>
        public static void TrackMainNavigation(this IAnalytics service, string screenName, string itemName)
        {
            // The ?. after BuildEvent short-circuits the rest of the chain. A null service, a null
            // EventFactory or a null built event therefore leaves the variable null instead of
            // throwing.
            var navigationMenuEvent = service?.EventFactory?
                .BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.MainNavigationEvent.Name)?
                .AddScreenNameParameters(screenName).AddGuestStateParameters().AddUserIdParameters();
            // This guard must come before the Params write below, which would throw a
            // NullReferenceException on a null event.
            if (navigationMenuEvent == null)
                return;

            navigationMenuEvent.Params["item_name"] = itemName;
            // A null Tracker drops the fully built event with no error and no log.
            service?.Tracker?.TrackEvent(navigationMenuEvent);
        }

        /// <summary>
        /// The header and footer variants differ only in the event name. Neither sets a screen
        /// name.
        /// </summary>
        public static void TrackNavigationMenuHeader(this IAnalytics service, string itemName)
        {
            var locationsEvent = service?.EventFactory?
                .BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.NavigationMenuHeaderEvent.Name)?
                .AddGuestStateParameters().AddUserIdParameters().AddItemNameParameters(itemName);
            if (locationsEvent == null)
                return;

            service?.Tracker?.TrackEvent(locationsEvent);
        }

        /// <summary>
        /// Same shape as TrackNavigationMenuHeader, under the navigation_menu_footer event name.
        /// </summary>
        public static void TrackNavigationMenuFooter(this IAnalytics service, string itemName)
        {
            var locationsEvent = service?.EventFactory?
                .BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.NavigationMenuFooterEvent.Name)?
                .AddGuestStateParameters().AddUserIdParameters().AddItemNameParameters(itemName);
            if (locationsEvent == null)
                return;

            service?.Tracker?.TrackEvent(locationsEvent);
        }

        /// <summary>
        /// The screen name is fixed to the pdp constant, so only the category varies per call.
        /// TrackPdpNutritionFacts below repeats this under a different event name.
        /// </summary>
        public static void TrackPdpViewAll(this IAnalytics service, string category)
        {
            var orderStartEvent = service?.EventFactory?
                .BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Pdp.ViewAllEvent.Name)?
                .AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Pdp).AddCategoryParameters(category).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        public static void TrackPdpNutritionFacts(this IAnalytics service, string category)
        {
            var orderStartEvent = service?.EventFactory?
                .BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Pdp.PdpNutritionFactsEvent.Name)?
                .AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Pdp).AddCategoryParameters(category).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        /// <summary>
        /// The methods from here through TrackCategorySelection all stamp the home screen name. The
        /// parameterless ones send nothing caller-specific beyond the event name.
        /// </summary>
        public static void TrackEarnQr(this IAnalytics service)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Home.EarnQrEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Home).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        /// <summary>
        /// itemType is free text. MenuSubLinksEvent defines menu, recents and favorites strings,
        /// but nothing here restricts the argument to them.
        /// </summary>
        public static void TrackMenuSubLinks(this IAnalytics service, string itemType)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Home.MenuSubLinksEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Home).AddItemTypeParameters(itemType).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        /// <summary>
        /// This sends the event name create_an_account, which is not the same string as the main
        /// navigation item value create_account.
        /// </summary>
        public static void TrackHomeCreateAccount(this IAnalytics service)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Home.CreateAccountEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Home).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        public static void TrackHomeSignIn(this IAnalytics service)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Home.SignInEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Home).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        public static void TrackOrderStartButton(this IAnalytics service)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Home.OrderStartButtonEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Home).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        /// <summary>
        /// The item name goes through AddItemNameParameters, placed after the screen name in the
        /// chain.
        /// </summary>
        public static void TrackCategorySelection(this IAnalytics service, string itemName)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Home.CategorySelectionEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Home).AddItemNameParameters(itemName).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        /// <summary>
        /// Every method from here to the end stamps the rewards screen name.
        /// </summary>
        public static void TrackPointInfo(this IAnalytics service)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Rewards.PointInfoEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Rewards).AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        public static void TrackPointLinks(this IAnalytics service, string itemName)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Rewards.PointsLinksEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Rewards)
                .AddItemNameParameters(itemName)
                .AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }

        /// <summary>
        /// Builds the rewards event with the item name, then adds the caller's redemption option.
        /// The constants define in_app and in_store for it, but the string is stored as given.
        /// </summary>
        public static void TrackRewards(this IAnalytics service, string itemName, string rewardRedemptionOption)
        {
            var rewardsEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Rewards.RewardsEvent.Name)?
                .AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Rewards).AddItemNameParameters(itemName)
                .AddGuestStateParameters().AddUserIdParameters();
            if (rewardsEvent == null)
                return;

            // This runs after the null check for the same reason as the item_name write in
            // TrackMainNavigation.
            rewardsEvent.Params[MitenexAnalyticsConstants.AnalyticsEvents.Rewards.RewardsEvent.RewardRedemptionOptionKey] = rewardRedemptionOption;
            service?.Tracker?.TrackEvent(rewardsEvent);
        }

        /// <summary>
        /// Same shape as TrackPointLinks, under the rewards_links event name.
        /// </summary>
        public static void TrackRewardsLinks(this IAnalytics service, string itemName)
        {
            var orderStartEvent = service?.EventFactory?.BuildEvent(MitenexAnalyticsConstants.AnalyticsEvents.Rewards.RewardsLinksEvent.Name)?.AddScreenNameParameters(MitenexAnalyticsConstants.AnalyticsEvents.ScreenNames.Rewards).AddItemNameParameters(itemName)
                .AddGuestStateParameters().AddUserIdParameters();
            if (orderStartEvent == null)
                return;

            service?.Tracker?.TrackEvent(orderStartEvent);
        }
    }
}

/*
 * Builds and sends analytics events for navigation, onboarding, location choice, migration, diet,
 * settings, checkout and order-review actions through an IAnalytics service. Every method follows
 * the same sequence. It requests a named event from EventFactory and stops if that yields null,
 * which includes a null service or factory. It then attaches parameters and passes the event to
 * Tracker, which drops it if null. Several methods take an optional label and replace a null or
 * empty one with a fixed default before attaching it. Some event names are shared between methods
 * and are distinguished only by the parameters each adds.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions
{
    public static class AnalyticsNavigationExtensions
    {
        public static void TrackNavigationByItems(
            this IAnalytics service,
            string navigatedFrom,
            string navigatedTo)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("navigation_buttons");

            if (analyticsEvent is null)
            {
                return;
            }

            // navigatedTo becomes the item under the content value "navigation", and navigatedFrom
            // is recorded as the current screen.
            analyticsEvent
                .AddContentAndItemParameters("navigation", navigatedTo)
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackAccountSettings(this IAnalytics service, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("profile_button");

            if (analyticsEvent is null)
            {
                return;
            }

            // Only a fixed content value and the origin screen are attached; no item parameter is
            // added.
            analyticsEvent
                .AddContentParameters("profile_button")
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackStartOrder(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("start_order");

            if (analyticsEvent is null)
            {
                return;
            }

            // The default applies only to null or empty input: label null gives "start_an_order",
            // but label "  " is kept as is because IsNullOrEmpty does not treat whitespace as
            // empty.
            label = string.IsNullOrEmpty(label) ? "start_an_order" : label;
            analyticsEvent.AddContentAndItemParameters("hero_button", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        /// <summary>
        /// Sends the event with no parameters added here, so only what the factory put on it is
        /// tracked.
        /// </summary>
        public static void TrackOnboardingContinue(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("onboarding_continue");

            if (analyticsEvent is null)
            {
                return;
            }

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackOnboardingMaybeLater(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("onboarding_later");

            if (analyticsEvent is null)
            {
                return;
            }

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationOnboardingStart(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_start");

            if (analyticsEvent is null)
            {
                return;
            }

            label = string.IsNullOrEmpty(label) ? "choose_location" : label;
            // TrackLocationMenuStart builds the same "location_start" event with the same default
            // label; the content value "onboarding_location" here versus "location_start" there
            // separates the two.
            analyticsEvent.AddContentAndItemParameters("onboarding_location", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationOnboardingAutoSearch(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("onboarding_location");


            if (analyticsEvent is null)
            {
                return;
            }

            // Shares the "onboarding_location" event name with the manual-search method; the
            // content value "auto_search" or "manual_search" is the only difference.
            analyticsEvent
                .AddContentParameters("auto_search");

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationOnboardingManualSearch(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("onboarding_location");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
                .AddContentParameters("manual_search");

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackOnboardingComplete(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("onboarding_complete");

            if (analyticsEvent is null)
            {
                return;
            }

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationMenuStart(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_start");

            if (analyticsEvent is null)
            {
                return;
            }

            label = string.IsNullOrEmpty(label) ? "choose_location" : label;
            analyticsEvent
                .AddContentAndItemParameters("location_start", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackOnboardingSkip(this IAnalytics service, string label = null, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("skip");

            if (analyticsEvent is null)
            {
                return;
            }

            // Example: TrackOnboardingSkip(null, "home") sends content "skip", item "skip" and
            // screen "home".
            label = string.IsNullOrEmpty(label) ? "skip" : label;
            analyticsEvent
                .AddContentAndItemParameters("skip", label)
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackMigrationStart(this IAnalytics service, string label = null, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("pts_migration_start");

            if (analyticsEvent is null)
            {
                return;
            }

            // A null or empty label defaults to "continue", and it is sent under the content value
            // "migration".
            label = string.IsNullOrEmpty(label) ? "continue" : label;
            analyticsEvent
                .AddContentAndItemParameters("migration", label)
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackMigrationHold(this IAnalytics service, string label = null, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("pts_migration_hold");

            if (analyticsEvent is null)
            {
                return;
            }

            // A null or empty label defaults to "resend", and unlike the migration start it is
            // added only as an item, with no content value.
            label = string.IsNullOrEmpty(label) ? "resend" : label;
            analyticsEvent
                .AddItemParameter(label)
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackDietSave(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("diet_finish");

            if (analyticsEvent is null)
            {
                return;
            }

            // A null or empty label defaults to "save", sent under the content value
            // "diet_navigation".
            label = string.IsNullOrEmpty(label) ? "save" : label;
            analyticsEvent
                .AddContentAndItemParameters("diet_navigation", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLinks(this IAnalytics service, string label)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("home_text_links");

            if (analyticsEvent is null)
            {
                return;
            }

            // label has no default here, so a null or empty label is passed straight to the
            // helper.
            analyticsEvent
                .AddContentAndItemParameters("home_text_links", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSettingsOptions(this IAnalytics service, string label)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("account_setting_options");

            if (analyticsEvent is null)
            {
                return;
            }

            // label is passed without a default, under a content value equal to the event name.
            analyticsEvent
                .AddContentAndItemParameters("account_setting_options", label);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationSelection(this IAnalytics service, string storeName, string storeAddress, string storeId)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_end");

            if (analyticsEvent is null)
            {
                return;
            }

            // The store address, name and id are added directly, with no helper and no empty
            // checks.
            analyticsEvent.Params.Add("item_location_address", storeAddress);
            analyticsEvent.Params.Add("item_location_name", storeName);
            analyticsEvent.Params.Add("item_location_id", storeId);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLocationDetails(this IAnalytics service, string storeId)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("location_details");

            if (analyticsEvent is null)
            {
                return;
            }

            // Only the store id is attached; no screen or item parameter is added.
            analyticsEvent.Params.Add("item_location_id", storeId);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackExploreMenuNavigation(this IAnalytics service, string label = null, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("menu_button");

            if (analyticsEvent is null)
            {
                return;
            }

            // Uses the same "menu_button" event name as TrackMenu, but attaches only an item,
            // defaulting to "explore_the_menu", plus the origin screen and no content value.
            label = string.IsNullOrEmpty(label) ? "explore_the_menu" : label;
            analyticsEvent
                .AddItemParameter(label)
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCategoryNavigation(this IAnalytics service, string category, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("view_all");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent
                .AddContentParameters("view_all")
                .AddCurrentScreenParameters(navigatedFrom);

            // The category is added under "Category" with a capital C, unlike the lower-case keys
            // elsewhere, and without an empty check.
            analyticsEvent.Params.Add("Category", category);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCheckoutStart(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("begin_checkout");

            if (analyticsEvent is null)
            {
                return;
            }

            // The step is sent as the string "1", paired with "2" on the "end_checkout" event
            // below.
            analyticsEvent.Params.Add("checkout_step", "1");

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCheckoutEnd(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("end_checkout");

            if (analyticsEvent is null)
            {
                return;
            }

            analyticsEvent.Params.Add("checkout_step", "2");

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackPickupTimeStart(this IAnalytics service, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("pickup_start");

            if (analyticsEvent is null)
            {
                return;
            }

            // Only the origin screen is attached, and navigatedFrom is passed on even when null.
            analyticsEvent
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackOrderConfirmationNavigation(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("confirmation_exit");

            // Same guard as the other methods, written without braces.
            if (analyticsEvent is null)
                return;

            // A null or empty label defaults to "done".
            label = string.IsNullOrEmpty(label) ? "done" : label;
            analyticsEvent
                .AddItemParameter(label);

            // service cannot be null here, since a null service would have made analyticsEvent
            // null and returned above.
            service.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackReviewOrderAddItemsNavigation(this IAnalytics service, string navigatedFrom = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order_ended");

            if (analyticsEvent is null)
            {
                return;
            }

            // Only the origin screen is attached to the "review_order_ended" event.
            analyticsEvent
                .AddCurrentScreenParameters(navigatedFrom);

            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackCartTransfer(this IAnalytics service, bool succeed)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("review_order_confirmation");

            if (analyticsEvent is null)
            {
                return;
            }

            // The item is the fixed text "basket transfer", with a space rather than an
            // underscore, and AddUserTypeParameter is called with no argument, so its own default
            // decides the user type.
            analyticsEvent
                .AddSuccessParameter(succeed)
                .AddItemParameter("basket transfer")
                .AddUserTypeParameter();

            service?.Tracker?.TrackEvent(analyticsEvent);
        }
    }
}

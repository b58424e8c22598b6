/*
 * Holds the string vocabulary for analytics: event names passed to the event factory, screen names
 * attached to events, parameter keys and candidate parameter values. They are nested by area, so
 * callers write paths such as AnalyticsEvents.Home.EarnQrEvent.Name. Every member is a
 * compile-time constant, so its value is copied into the code that uses it. Changing one therefore
 * means rebuilding any other assembly that reads it.
 */
namespace WelneRo.Mitenex.Application.Analytics
{
    public static class MitenexAnalyticsConstants
    {
        public static class AnalyticsEvents
        {
            /// <summary>
            /// These are values for AddScreenNameParameters. The extension methods use Home, Pdp
            /// and Rewards.
            /// </summary>
            public static class ScreenNames
            {
                public const string SideBar = "side_bar";
                public const string Home = "home";
                public const string Pdp = "pdp";
                public const string Rewards = "rewards";
            }

            /// <summary>
            /// Event names for menu browsing. MenuItemEvent also carries a category parameter key
            /// next to its name.
            /// </summary>
            public static class Menu
            {
                public static class FoodMenuEvent
                {
                    public const string Name = "food_menu";
                }

                public static class MenuItemEvent
                {
                    public const string Name = "menu_item";
                    public const string CategoryKey = "category";
                }

                public static class LocationNotSelectedEvent
                {
                    public const string Name = "location_not_selected";
                }
            }

            public static class MainNavigationEvent
            {
                public const string Name = "main_navigation";

                /// <summary>
                /// The ItemName values are plain strings. TrackMainNavigation writes whatever item
                /// name it receives under item_name, so nothing ties its argument to these.
                /// </summary>
                public const string ItemNameHamburgerMenu = "hamburger_menu";

                public const string ItemNameClose = "close";

                public const string ItemNameLearnMore = "learn_more";

                public const string ItemNameCreateAccount = "create_account";

                public const string ItemNameLogIn = "log_in";

            }

            public static class PopupCloseEvent
            {
                public const string Name = "close_modal";
            }

            public static class NavigationMenuHeaderEvent
            {
                public const string Name = "navigation_menu_header";
            }

            public static class NavigationMenuFooterEvent
            {
                public const string Name = "navigation_menu_footer";
            }

            public static class Home
            {
                public static class EarnQrEvent
                {
                    public const string Name = "earn_qr";
                }

                public static class MenuSubLinksEvent
                {
                    public const string Name = "menu_sub_links";

                    /// <summary>
                    /// Item values for the sub-links event. TrackMenuSubLinks passes its itemType
                    /// through AddItemTypeParameters without checking it against them.
                    /// </summary>
                    public const string MenuItem = "menu";
                    public const string RecentsItem = "recents";
                    public const string FavoritesItem = "favorites";
                }

                public static class CreateAccountEvent
                {
                    /// <summary>
                    /// create_an_account is distinct from MainNavigationEvent.ItemNameCreateAccount
                    /// (create_account). This one is an event name; the other is an item value.
                    /// </summary>
                    public const string Name = "create_an_account";
                }

                public static class SignInEvent
                {
                    public const string Name = "sign_in";
                }

                public static class OrderStartButtonEvent
                {
                    public const string Name = "order_start_button";
                }

                public static class CategorySelectionEvent
                {
                    public const string Name = "category_selection";
                }
            }

            public static class Rewards
            {
                public static class PointInfoEvent
                {
                    public const string Name = "point_info";
                }

                public static class PointsLinksEvent
                {
                    public const string Name = "points_links";
                }

                public static class RewardsEvent
                {
                    /// <summary>
                    /// This equals ScreenNames.Rewards, but the two land in different places. This
                    /// one names the event in BuildEvent, while the other fills the screen name
                    /// parameter.
                    /// </summary>
                    public const string Name = "rewards";
                    /// <summary>
                    /// TrackRewards writes this key directly into Params. The two values below are
                    /// the options defined for it.
                    /// </summary>
                    public const string RewardRedemptionOptionKey = "reward_redemption_option";
                    public const string RewardRedemptionOptionInApp = "in_app";
                    public const string RewardRedemptionOptionInStore = "in_store";
                }

                public static class RewardsLinksEvent
                {
                    public const string Name = "rewards_links";
                }
            }

            /// <summary>
            /// These events are tracked by TrackPdpViewAll and TrackPdpNutritionFacts, both under
            /// the pdp screen name.
            /// </summary>
            public static class Pdp
            {
                public static class ViewAllEvent
                {
                    public const string Name = "pdp_view_all";
                }

                public static class PdpNutritionFactsEvent
                {
                    public const string Name = "pdp_nutrition_facts";
                }
            }
        }
    }
}

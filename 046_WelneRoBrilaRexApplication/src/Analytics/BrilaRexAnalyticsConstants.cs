/*
 * Groups analytics event names and parameter keys and values as const strings inside nested static
 * classes, so each value is reached by its full path, for example
 * BrilaRexAnalyticsConstants.AnalyticsEvents.Basket.BeginCheckoutEvent.Name. Because they are
 * const, each string is copied at compile time into every assembly that reads it, so a changed
 * value only takes effect in assemblies rebuilt against this one. Several classes repeat the same
 * strings, so equal text in two places does not tie them together; editing one copy leaves the
 * others as they are.
 */
namespace WelneRo.BrilaRex.Application.Analytics
{
    public static partial class BrilaRexAnalyticsConstants
    {
        public static partial class AnalyticsEvents
        {
            public static partial class Basket
            {
                public static partial class BasketRewardEvent
                {
                    public const string Name = "basket_reward";
                }

                public static partial class BeginCheckoutEvent
                {
                    public const string Name = "begin_checkout";
                    /// <summary>
                    /// The constant names describe product names and identifiers, but the key
                    /// strings themselves are "name" and "content_id", so callers send whatever
                    /// these strings hold.
                    /// </summary>
                    public const string ProductNames = "name";
                    public const string ProductIdentifiers = "content_id";
                }

                public static partial class MyRewardsEvent
                {
                    public const string Name = "my_rewards";
                }
            }

            public static partial class BasketCheckout
            {
                public static partial class PickupTimeOptionEvent
                {
                    /// <summary>
                    /// These are values, not keys; by their text they fit the asap_later key held
                    /// in SaveTimeEvent.AsapLaterKey below.
                    /// </summary>
                    public const string DefaultAsap = "asap";
                    public const string DefaultLater = "later";
                }

                public static partial class SaveTimeEvent
                {
                    public const string AsapLaterKey = "asap_later";
                }
            }

            public static partial class Choose2
            {
                public static partial class Choose2Event
                {
                    /// <summary>
                    /// Choose2Event shares its four list keys (extra, added, replaced, removed)
                    /// with ComboEvent and AddToCartEvent, each as a separate constant, so changing
                    /// one leaves the others unchanged.
                    /// </summary>
                    public const string Name = "choose2";
                    public const string ExtraKey = "extra";
                    public const string AddedKey = "added";
                    public const string ReplacedKey = "replaced";
                    public const string RemovedKey = "removed";
                }
            }

            public static partial class Combo
            {
                public static partial class ComboEvent
                {
                    /// <summary>
                    /// Name has the same text as Pdp.ModeCombo, both "combo".
                    /// </summary>
                    public const string Name = "combo";
                    public const string ExtraKey = "extra";
                    public const string AddedKey = "added";
                    public const string ReplacedKey = "replaced";
                    public const string RemovedKey = "removed";
                }
            }

            public static partial class CreateAccountCreationOptionsEvent
            {
                public const string Name = "account_creation_options";
            }

            public static partial class Home
            {
                public static partial class HomeButtonsEvent
                {
                    public const string Name = "home_buttons";
                }
            }

            public static partial class Location
            {
                /// <summary>
                /// Location holds only a key and no event name of its own.
                /// </summary>
                public const string LocationNameKey = "location_name";
            }

            public static partial class Pdp
            {
                /// <summary>
                /// Pdp keys and values sit on Pdp itself rather than inside AddToCartEvent; ModeKey
                /// pairs by name with ModeRegular or ModeCombo.
                /// </summary>
                public const string ModeKey = "mode";
                public const string ModeRegular = "regular";
                public const string ModeCombo = "combo";
                /// <summary>
                /// ComboTypeCoose2 has the same text as Choose2Event.Name.
                /// </summary>
                public const string ComboTypeCoose2 = "choose2";
                public const string PickleKey = "pickle";
                /// <summary>
                /// PickleAdded and PickleRemoved are the strings "true" and "false", not bool
                /// values, so they compare as text.
                /// </summary>
                public const string PickleAdded = "true";
                public const string PickleRemoved = "false";
                public const string QuantityKey = "quantity";

                public static partial class AddToCartEvent
                {
                    public const string Name = "add_to_cart";
                    public const string PriceKey = "price";
                    public const string StartDateKey = "start_date";
                    public const string TimeKey = "time";
                    public const string SideKey = "side";
                    public const string SizeKey = "size";
                    public const string ExtraKey = "extra";
                    public const string AddedKey = "added";
                    public const string ReplacedKey = "replaced";
                    public const string RemovedKey = "removed";
                }
            }

            public static partial class ScreenNames
            {
                /// <summary>
                /// SignUp and CreateAccount share their text with SignUpEvent.Name and
                /// Welcome.CreateAccountEvent.Name.
                /// </summary>
                public const string Welcome = "welcome";
                public const string CreateAccount = "create_account";
                public const string SignUp = "sign_up";
                public const string SignUpFacebook = "sign_up_facebook";
                public const string Home = "home";
                public const string BasketReview = "basket_review";
            }

            public static partial class SideMenuItemNavigationEvent
            {
                public const string Name = "navigation_buttons";
                public const string ContentType = "navigation";
            }

            public static partial class SignUpEvent
            {
                public const string Name = "sign_up";
                /// <summary>
                /// MessageOptionsKey pairs by name with SmsMessageOption or EmailMessageOption;
                /// PolicyAgreementKey has no value constant here.
                /// </summary>
                public const string MessageOptionsKey = "message_options";
                public const string PolicyAgreementKey = "policy_agreement";
                public const string SmsMessageOption = "sms";
                public const string EmailMessageOption = "email";
            }

            public static partial class SignUpLinksEvent
            {
                public const string Name = "sign_up_links";
                /// <summary>
                /// ItemTypeKey has a single value constant, FormLinksItemType; the four link types
                /// after it are further values with no key constant of their own in this class.
                /// </summary>
                public const string ItemTypeKey = "item_type";
                public const string FormLinksItemType = "form_links";
                public const string TermsAndConditionsLinkType = "terms_and_conditions";
                public const string PrivacyPolicyLinkType = "privacy_policy";
                public const string PersonalInformationLinkType = "personal_information";
                public const string ConsumerPrivacyLinkType = "consumer_privacy";
            }

            public static partial class Welcome
            {
                public static partial class CreateAccountEvent
                {
                    public const string Name = "create_account";
                }
            }
        }
    }
}

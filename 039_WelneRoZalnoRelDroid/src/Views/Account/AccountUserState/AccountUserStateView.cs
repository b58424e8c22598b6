/*
 * Builds the account screen content for a signed-in user. Construction inflates one layout into
 * this view, then looks up the loyalty migration section, nine navigation buttons and two plain
 * buttons. Each button's label and its divider or text flags are set right after it is found.
 * Every result is stored in a property whose setter is private, so it is assigned only inside Init
 * and stays fixed for the life of the view. The last four navigation buttons mirror the guest
 * view's buttons but use their own ids.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Views.Account.AccountUserState
{
    public class AccountUserStateView : LinearLayout
    {
        /// <summary>
        /// Init runs inside the constructor, so all properties are populated before any caller can
        /// read them.
        /// </summary>
        public AccountUserStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }
        /// <summary>
        /// Holds the child found under account_migrate_loyalty_point. Its link text view is reached
        /// through that view's own MigratePointLinkTextView.
        /// </summary>
        public MigrateLoyaltyPointView MigrateLoyaltyPointView
        {
            get;
            private set;
        }

        public NavigationButton AccountInfoNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton MessagingPreferencesNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton DietaryRestrictionsNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton RecentOrdersNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton PaymentOptionsNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton FeedbackNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton TermsAndConditionsNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton PrivacyStatementNavigationButton
        {
            get;
            private set;
        }

        public NavigationButton CaliforniaPrivacyNoticeNavigationButton
        {
            get;
            private set;
        }
        /// <summary>
        /// These are plain Android Buttons rather than NavigationButton, so they get their label
        /// through Text instead of Header.
        /// </summary>
        public Button LogoutNavigationButton
        {
            get;
            private set;
        }
        public Button DeleteAccountButton
        {
            get;
            private set;
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // The second argument attaches the inflated views to this LinearLayout; every
            // FindViewById call below searches that subtree, so all of them must run after this
            // line.
            inflater.Inflate(Resource.Layout.control_account_user_state, this);

            // This view is left unconfigured here; its content comes from its own constructor.
            MigrateLoyaltyPointView = FindViewById<MigrateLoyaltyPointView>(Resource.Id.account_migrate_loyalty_point);

            // The account info button is the only navigation button that leaves IsTextVisible at
            // its default, and it hides both of its dividers.
            AccountInfoNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_info_navigation_button);
            AccountInfoNavigationButton.Header = Strings.Account_Info_Text;
            AccountInfoNavigationButton.IsBottomDividerVisible = false;
            AccountInfoNavigationButton.IsTopDividerVisible = false;

            // Messaging preferences and dietary restrictions hide only their bottom divider,
            // recent orders hides only its top one, and payment options hides both.
            MessagingPreferencesNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_messaging_preferences_navigation_button);
            MessagingPreferencesNavigationButton.Header = Strings.Account_Messaging_Preferences_Text;
            MessagingPreferencesNavigationButton.IsBottomDividerVisible = false;
            MessagingPreferencesNavigationButton.IsTextVisible = false;

            DietaryRestrictionsNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_dietary_restrictions_navigation_button);
            DietaryRestrictionsNavigationButton.Header = Strings.Account_Dietary_Restrictions_Button;
            DietaryRestrictionsNavigationButton.IsBottomDividerVisible = false;
            DietaryRestrictionsNavigationButton.IsTextVisible = false;

            RecentOrdersNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_recent_orders_navigation_button);
            RecentOrdersNavigationButton.Header = Strings.Account_Recent_Orders_Button;
            RecentOrdersNavigationButton.IsTopDividerVisible = false;
            RecentOrdersNavigationButton.IsTextVisible = false;
            RecentOrdersNavigationButton.IsTextVisible = false;

            PaymentOptionsNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_payment_options_navigation_button);
            PaymentOptionsNavigationButton.Header = Strings.Account_Payment_Options_Button;
            PaymentOptionsNavigationButton.IsBottomDividerVisible = false;
            PaymentOptionsNavigationButton.IsTopDividerVisible = false;
            PaymentOptionsNavigationButton.IsTextVisible = false;

            // The remaining four navigation buttons share one setup: a header, the top divider
            // hidden and the text hidden. The guest view gives its four matching buttons the same
            // settings.
            FeedbackNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_feedback_navigation_button);
            FeedbackNavigationButton.Header = Strings.Account_Settings_Feedback_Button;
            FeedbackNavigationButton.IsTopDividerVisible = false;
            FeedbackNavigationButton.IsTextVisible = false;

            TermsAndConditionsNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_terms_and_conditions_navigation_button);
            TermsAndConditionsNavigationButton.Header = Strings.Account_Settings_Terms_And_Conditions_Button;
            TermsAndConditionsNavigationButton.IsTopDividerVisible = false;
            TermsAndConditionsNavigationButton.IsTextVisible = false;

            PrivacyStatementNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_privacy_statement_navigation_button);
            PrivacyStatementNavigationButton.Header = Strings.Account_Settings_Privacy_Statement_Label;
            PrivacyStatementNavigationButton.IsTopDividerVisible = false;
            PrivacyStatementNavigationButton.IsTextVisible = false;

            CaliforniaPrivacyNoticeNavigationButton = FindViewById<NavigationButton>(Resource.Id.account_california_privacy_notice_navigation_button);
            CaliforniaPrivacyNoticeNavigationButton.Header = Strings.Account_Settings_CaliforniaPrivacyNotice;
            CaliforniaPrivacyNoticeNavigationButton.IsTopDividerVisible = false;
            CaliforniaPrivacyNoticeNavigationButton.IsTextVisible = false;

            // Labels are assigned from the shared Strings resources, so any text set for these
            // buttons in the layout XML is overwritten here.
            LogoutNavigationButton = FindViewById<Button>(Resource.Id.logout_navigation_button);
            LogoutNavigationButton.Text = Strings.Account_Settings_Logout_Button;

            DeleteAccountButton = FindViewById<Button>(Resource.Id.account_delete_account_button);
            DeleteAccountButton.Text = Strings.Account_Settings_Delete_Account_Button;
        }
    }
}

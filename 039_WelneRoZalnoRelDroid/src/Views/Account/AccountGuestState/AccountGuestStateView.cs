/*
 * Builds the account screen content shown to a guest. It inflates a layout into itself, then looks
 * up the join section and four navigation buttons and gives each button its header text and
 * display flags. All lookups happen once, during construction. The results are kept in properties
 * with private setters, so other code gets fixed references to attach behaviour to.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Views.Account.AccountGuestState
{
    public class AccountGuestStateView : LinearLayout
    {
        /// <summary>
        /// Init runs inside this attribute-taking constructor, so every property is populated
        /// before any caller can read it.
        /// </summary>
        public AccountGuestStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public JoinGuestView JoinGuestView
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

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated views to this layout, and the
            // FindViewById calls below search that subtree, so they must come after this call.
            inflater.Inflate(Resource.Layout.control_account_guest_state, this);

            // Only looked up; its content is set up by its own constructor.
            JoinGuestView = FindViewById<JoinGuestView>(Resource.Id.guest_account_join_guest_view);

            // If the layout lacks this id, FindViewById returns null and the next assignment
            // throws NullReferenceException.
            FeedbackNavigationButton = FindViewById<NavigationButton>(Resource.Id.guest_feedback_navigation_button);
            FeedbackNavigationButton.Header = Strings.Account_Settings_Feedback_Button;
            FeedbackNavigationButton.IsTextVisible = false;

            TermsAndConditionsNavigationButton = FindViewById<NavigationButton>(Resource.Id.guest_terms_and_conditions_navigation_button);
            TermsAndConditionsNavigationButton.Header = Strings.Account_Settings_Terms_And_Conditions_Button;
            // Unlike the feedback button, the next three buttons also set IsTopDividerVisible to
            // false.
            TermsAndConditionsNavigationButton.IsTopDividerVisible = false;
            TermsAndConditionsNavigationButton.IsTextVisible = false;

            PrivacyStatementNavigationButton = FindViewById<NavigationButton>(Resource.Id.guest_privacy_statement_navigation_button);
            PrivacyStatementNavigationButton.Header = Strings.Account_Settings_Privacy_Statement_Label;
            PrivacyStatementNavigationButton.IsTopDividerVisible = false;
            PrivacyStatementNavigationButton.IsTextVisible = false;
            
            CaliforniaPrivacyNoticeNavigationButton = FindViewById<NavigationButton>(Resource.Id.guest_california_privacy_notice_navigation_button);
            CaliforniaPrivacyNoticeNavigationButton.Header = Strings.Account_Settings_CaliforniaPrivacyNotice;
            CaliforniaPrivacyNoticeNavigationButton.IsTopDividerVisible = false;
            CaliforniaPrivacyNoticeNavigationButton.IsTextVisible = false;

        }
    }
}

/*
 * Builds named analytics events for sign-up, account creation, home, combo and reward screens and
 * hands them to the service's tracker. Apart from TrackSafe, every public method follows one path:
 * ask the service's EventFactory for an event by name, add parameters through chained Add
 * extensions (screen name, guest state, user id and fields specific to the event), then call the
 * service's Tracker. A null service, factory or built event makes these methods return without
 * sending, and a null tracker skips only the send. The success and failure sign-up trackers share
 * one private builder. TrackSafe instead runs a caller-supplied action against the tracker and
 * logs any exception.
 */
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Infrastructure.Logs;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using WelneRo.BrilaRex.Application.Analytics;

namespace WelneRo.BrilaRex.Application
{
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Shared builder for both sign-up outcomes; it returns the filled sign_up event, or null
        /// when none could be built, and sends nothing itself.
        /// </summary>
        private static AnalyticsEvent GetSignUpAnalyticsEvent(
            this IAnalytics service,
            bool isSocialSignUp,
            bool isPolicyAgreementSelected,
            bool isSmsMessageOption,
            bool isEmailMessageOption,
            bool isSuccess)
        {
            // The null-conditional chain gives null instead of throwing when the service or its
            // EventFactory is missing.
            var analyticsEvent = service?.EventFactory?.BuildEvent("sign_up");

            if (analyticsEvent != null)
            {
                // Screen name
                var screenName = isSocialSignUp ? "sign_up_facebook" : "sign_up";

                // isSuccess is written here, and it is the only value that differs between the
                // success and failure callers before errors are added.
                analyticsEvent
                    .AddScreenNameParameters(screenName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess);

                // Policy Agreement checkbox selected
                analyticsEvent.Params["policy_agreement"] = isPolicyAgreementSelected.ToString();

                // Message options
                var listMessageOptions = new List<string>();

                // The list keeps sms before email. Both flags true give [sms, email], and both
                // false give an empty list, which is still passed to AddListParameters.
                if (isSmsMessageOption)
                {
                    listMessageOptions.Add("sms");
                }

                if (isEmailMessageOption)
                {
                    listMessageOptions.Add("email");
                }

                analyticsEvent.AddListParameters("message_options", listMessageOptions);
            }

            return analyticsEvent;
        }

        /// <summary>
        /// Builds the event with isSuccess true and sends it without extra parameters.
        /// </summary>
        public static void TrackSignUpSuccess(
            this IAnalytics service,
            bool isSocialSignUp,
            bool isPolicyAgreementSelected,
            bool isSmsMessageOption,
            bool isEmailMessageOption)
        {
            var signUpEvent = GetSignUpAnalyticsEvent(
                service,
                isSocialSignUp,
                isPolicyAgreementSelected,
                isSmsMessageOption,
                isEmailMessageOption,
                true);

            if (signUpEvent != null)
            {
                service?.Tracker?.TrackEvent(signUpEvent);
            }
        }

        /// <summary>
        /// Same event as TrackSignUpSuccess, but with isSuccess false and the errors list attached
        /// afterwards; errors are passed on as given.
        /// </summary>
        public static void TrackSignUpFailure(
            this IAnalytics service,
            bool isSocialSignUp,
            bool isPolicyAgreementSelected,
            bool isSmsMessageOption,
            bool isEmailMessageOption,
            IList<string> errors)
        {
            var signUpEvent = GetSignUpAnalyticsEvent(
                service,
                isSocialSignUp,
                isPolicyAgreementSelected,
                isSmsMessageOption,
                isEmailMessageOption,
                false);

            if (signUpEvent != null)
            {
                signUpEvent.AddErrorsParameters(errors);
                service?.Tracker?.TrackEvent(signUpEvent);
            }
        }

        /// <summary>
        /// Records a tap on a sign-up form link as sign_up_links with content form_links;
        /// linkItemLabel is written to item_type exactly as received.
        /// </summary>
        public static void TrackSignUpLink(
            this IAnalytics service,
            bool isSocialSignUp,
            string linkItemLabel)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("sign_up_links");

            if (analyticsEvent != null)
            {
                // Screen name
                var screenName = isSocialSignUp ? "sign_up_facebook" : "sign_up";

                analyticsEvent
                    .AddScreenNameParameters(screenName)
                    .AddContentParameters("form_links")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                // Link item label
                analyticsEvent.Params["item_type"] = linkItemLabel;

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// This should only be called with the item-name values from the welcome view.
        /// </summary>
        public static void TrackCreateAccount(
            this IAnalytics service,
            string itemName)
        {
            // create_account, account_creation_options and home_buttons share one shape: a fixed
            // screen name (welcome, create_account, home) plus the caller's item name, guest state
            // and user id.
            var analyticsEvent = service?.EventFactory?.BuildEvent("create_account");

            if (analyticsEvent != null)
            {
                analyticsEvent
                    .AddScreenNameParameters("welcome")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// This should only be called with the item-name values from the create account options view.
        /// </summary>
        public static void CreateAccountCreationOptions(
            this IAnalytics service,
            string itemName)
        {
            // Screen name is create_account; the event name differs from TrackCreateAccount.
            var analyticsEvent = service?.EventFactory?.BuildEvent("account_creation_options");

            if (analyticsEvent != null)
            {
                analyticsEvent
                    .AddScreenNameParameters("create_account")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// This should only be called with the item-name values from the home view.
        /// </summary>
        public static void HomeButtons(
            this IAnalytics service,
            string itemName)
        {
            // Screen name home; item name comes from the caller.
            var analyticsEvent = service?.EventFactory?.BuildEvent("home_buttons");

            if (analyticsEvent != null)
            {
                analyticsEvent
                    .AddScreenNameParameters("home")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// Here the caller decides what is sent. The action runs only when the tracker is non-null,
        /// and any exception from reading the tracker or from the action is logged under the
        /// Analytics category instead of being rethrown. A null service also ends up logged,
        /// because service.Tracker is read inside the try.
        /// </summary>
        public static void TrackSafe(this IAnalytics service, Action<IAnalyticsTracker> action)
        {
            try
            {
                if (service.Tracker != null)
                {
                    action(service.Tracker);
                }
            }
            catch (Exception ex)
            {
                Log.Current.CreateLogger("Analytics")
                  .LogError(ex, ex.FormatForLog("Failed to track analytics", nameof(TrackSafe)));
            }
        }

        /// <summary>
        /// TrackChoose2 and TrackCombo write the same parameters from a ComboEventModel and differ
        /// only in event name (choose2 or combo).
        /// </summary>
        public static void TrackChoose2(this IAnalytics service, ComboEventModel eventModel)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("choose2");

            if (analyticsEvent != null)
            {
                // The four change lists go under extra, added, replaced and removed. pickle below
                // is true only when Options holds exactly one entry; null, empty or several
                // entries give false.
                analyticsEvent
                    .AddItemNameParameters(eventModel.ItemName)
                    .AddItemIdParameters(eventModel.ItemId)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddListParameters("extra", eventModel.Extra)
                    .AddListParameters("added", eventModel.Added)
                    .AddListParameters("replaced", eventModel.Replaced)
                    .AddListParameters("removed", eventModel.Removed);

                // This analytics event param was previously used for checking if the user 
                // is picking a "pickle", which is how the app defined. This checks if the
                // selected options are within 1 'combo item', which could be related to what we
                // terminologically refer to as "pickle" in the app. 
                analyticsEvent.Params["pickle"] = (eventModel.Options != null && eventModel.Options.Count == 1) ? "true" : "false";

                // quantity is stored as the model value, whereas pickle is written as the text
                // true or false.
                analyticsEvent.Params["quantity"] = eventModel.Quantity;

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// Parameter set matches TrackChoose2; change both together to keep the two events aligned.
        /// </summary>
        public static void TrackCombo(this IAnalytics service, ComboEventModel eventModel)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("combo");

            if (analyticsEvent != null)
            {
                analyticsEvent
                    .AddItemNameParameters(eventModel.ItemName)
                    .AddItemIdParameters(eventModel.ItemId)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddListParameters("extra", eventModel.Extra)
                    .AddListParameters("added", eventModel.Added)
                    .AddListParameters("replaced", eventModel.Replaced)
                    .AddListParameters("removed", eventModel.Removed);

                // This analytics event param was previously used for checking if the user 
                // is picking a "pickle", which is how the app defined. This checks if the
                // selected options are within 1 'combo item', which could be related to what we
                // terminologically refer to as "pickle" in the app. 
                analyticsEvent.Params["pickle"] = (eventModel.Options != null && eventModel.Options.Count == 1) ? "true" : "false";

                analyticsEvent.Params["quantity"] = eventModel.Quantity;

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// contentType is written as the content parameter on the basket_review screen.
        /// </summary>
        public static void BasketReward(this IAnalytics service, string contentType)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("basket_reward");

            if (analyticsEvent != null)
            {
                analyticsEvent
                    .AddScreenNameParameters("basket_review")
                    .AddContentParameters(contentType)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }

        /// <summary>
        /// Carries only screen name basket_review, guest state and user id, with no content or item
        /// parameter.
        /// </summary>
        public static void MyRewards(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("my_rewards");

            if (analyticsEvent != null)
            {
                analyticsEvent
                    .AddScreenNameParameters("basket_review")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }
    }
}

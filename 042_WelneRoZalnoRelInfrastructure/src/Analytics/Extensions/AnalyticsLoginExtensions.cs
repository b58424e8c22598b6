/*
 * Login, sign-up and logout tracking helpers on IAnalytics. Each one builds a named event from
 * service.EventFactory, returns without sending if that event is null, attaches its parameters and
 * passes the event to service.Tracker.
 */
using System;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions
{
    public static class AnalyticsLoginExtensions
    {
        public static void TrackSignIn(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("sign_in");
            if (analyticsEvent == null) return;

            analyticsEvent.AddContentParameters("log_in_button");
            // sign_in, sign_up and log_in_start all use log_in_button as their content. Here only
            // a null or empty label falls back to "sign_in", which is stored under sign_up_method.
            label = string.IsNullOrEmpty(label) ? "sign_in" : label;
            analyticsEvent.Params.Add("sign_up_method", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSignUp(this IAnalytics service, string label = null, bool isTransferMode = false)
        {
            // isTransferMode selects the event name, transfer or sign_up. The label has no
            // default, so it may be added under sign_up_method as null.
            var analyticsEvent = service?.EventFactory?.BuildEvent(isTransferMode ? "transfer" : "sign_up");
            if (analyticsEvent == null) return;
            analyticsEvent.AddContentParameters("log_in_button");
            analyticsEvent.Params.Add("sign_up_method", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLogin(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("log_in_start");
            if (analyticsEvent == null) return;
            // With no label the item value is "log_in", and the content value is always
            // log_in_button.
            label = string.IsNullOrEmpty(label) ? "log_in" : label;
            analyticsEvent.AddContentAndItemParameters("log_in_button", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }
        public static void TrackForgotPassword(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("forgot_password");
            if (analyticsEvent == null) return;
            // With no label, "forgot_password" is passed as both the content and the item
            // argument.
            label = string.IsNullOrEmpty(label) ? "forgot_password" : label;
            analyticsEvent.AddContentAndItemParameters("forgot_password", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSignUpCompletion(this IAnalytics service, bool isEnableEmailNotifications,
                                                 bool isEnableSmsNotifications)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("sign_up_complete");
            if (analyticsEvent == null) return;
            analyticsEvent.AddContentParameters("sign_up_complete");
            // DateTime.Now is local time formatted with the current culture, so the layout of
            // start_date depends on the device's settings.
            analyticsEvent.Params.Add("start_date", DateTime.Now.ToString());
            var enableEmailNotifications = isEnableEmailNotifications ? "email;" : string.Empty;
            var enableSmsNotifications = isEnableSmsNotifications ? "sms;" : string.Empty;
            // sms always comes before email, whatever the argument order: both true gives
            // "sms;email;", email only gives "email;", and neither gives an empty string that is
            // still added.
            analyticsEvent.Params.Add("comms_enabled", enableSmsNotifications + enableEmailNotifications);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSignUpFailure(this IAnalytics service, string errors)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("sign_up_failure");
            if (analyticsEvent == null) return;
            // The errors arrive as one string that the caller has already built.
            analyticsEvent.Params.Add("errors", errors);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSignUpOptionSignUp(this IAnalytics service)
        {
            // The three rewards_* methods send bare events with no parameters; only the event name
            // tells the sign-up, transfer and log-in choices apart.
            var analyticsEvent = service?.EventFactory?.BuildEvent("rewards_sign_up");
            if (analyticsEvent == null) return;
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSignUpOptionTransfer(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("rewards_transfer");
            if (analyticsEvent == null) return;
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackSignUpOptionLogIn(this IAnalytics service)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("rewards_log_in");
            if (analyticsEvent == null) return;
            service?.Tracker?.TrackEvent(analyticsEvent);
        }

        public static void TrackLogout(this IAnalytics service, string label = null)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("account_setting_exit");
            if (analyticsEvent == null) return;
            // With no label the item value is "log_out", under the account_setting_options
            // content.
            label = string.IsNullOrEmpty(label) ? "log_out" : label;
            analyticsEvent.AddContentAndItemParameters("account_setting_options", label);
            service?.Tracker?.TrackEvent(analyticsEvent);
        }
    }
}

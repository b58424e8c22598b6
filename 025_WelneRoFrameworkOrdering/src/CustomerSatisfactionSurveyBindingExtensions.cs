using System;
using Android.Webkit;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Framework.Ordering.CustomerSatisfactionSurvey.Views;

namespace WelneRo.Framework.Ordering
{
    /// <summary>
    /// Extension methods for target item binding targets of the 
    /// customer satisfaction survey component.
    /// </summary>
    public static class CustomerSatisfactionSurveyBindingExtensions
    {
        /// <summary>
        /// Binds the specified presentation model property 
        /// with the <see cref="WebView.LoadUrl(string)"/> method 
        /// of the specified target view.
        /// </summary>
        /// <param name="viewReference">The target view reference.</param>
        /// <returns>The target item binding target.</returns>
        public static TargetItemBinding<WebView, string> LoadUrlBinding(
            this IItemReference<WebView> viewReference)
        {
            // Fails early so a null reference surfaces here rather than when the binding is
            // applied.
            if (viewReference == null)
            {
                throw new ArgumentNullException("viewReference");
            }

            // One-way binding: each model change calls LoadUrl with the new address, so reloading
            // the page needs the property to change.
            return new TargetItemOneWayCustomBinding<WebView, string>(
                viewReference,
                (view, url) =>
                {
                    view.LoadUrl(url);
                },
                () => "LoadUrl");
        }

        /// <summary>
        /// Binds the specified presentation model command with the 
        /// <see cref="CustomerSatisfactionSurveyWebChromeClient.Closed"/> event 
        /// of the specified target view.
        /// </summary>
        /// <param name="viewReference">The target view reference.</param>
        /// <returns>The target item binding target.</returns>
        public static TargetItemBinding<CustomerSatisfactionSurveyWebChromeClient, object> ClosedBinding(
            this IItemReference<CustomerSatisfactionSurveyWebChromeClient> viewReference)
        {
            if (viewReference == null)
            {
                throw new ArgumentNullException("viewReference");
            }

            // The binding only flows from view to model: subscribing handler to Closed is what
            // raises the bound command when the survey page asks to close, and the matching
            // unsubscribe must mirror it or the client keeps a stale handler.
            return new TargetItemOneWayToSourceCustomBinding<CustomerSatisfactionSurveyWebChromeClient, object>(
                viewReference,
                (view, handler) =>
                {
                    view.Closed += handler;
                },
                (view, handler) =>
                {
                    view.Closed -= handler;
                },
                (view, canExecuteCommand) => { },
                view => null,
                () => "Closed");
        }
    }
}

/*
 * Shows a survey web page in an activity and closes the screen through the view model. OnCreate
 * applies the theme that ThemeManager resolves, inflates the layout and sets up a WebView with
 * JavaScript enabled and a chrome client that reports when the page closes its window. Bind loads
 * the view model's Url into the WebView. It sends three close paths to the same CloseCommand: the
 * close button, the page closing itself and up navigation. Bind reads the fields that OnCreate
 * assigns, so OnCreate must run first.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Ordering.CustomerSatisfactionSurvey.Views
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize)]
    public class CustomerSatisfactionSurveyActivity
        : FlexiBindableAppCompatActivity<CustomerSatisfactionSurveyViewModel>
    {
        #region Fields

        private int _themeResourceId;

        private WebView _webView;
        private CustomerSatisfactionSurveyWebChromeClient _webChromeClient;
        private ImageButton _closeButton;

        #endregion

        #region Activity implementation

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // When no theme is resolved, the field keeps its current value, and SetTheme still
            // receives it.
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }
            SetTheme(_themeResourceId);
            SetContentView(Resource.Layout.customer_satisfaction_survey);

            _webView = FindViewById<WebView>(Resource.Id.web_view).NotNull();
            _webChromeClient = new CustomerSatisfactionSurveyWebChromeClient();

            _webView.SetWebChromeClient(_webChromeClient);
            // Scripts must run so that the page can close its own window, which reaches
            // OnCloseWindow on the chrome client.
            _webView.Settings.JavaScriptEnabled = true;
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_button);
        }

        public override void Bind(BindingSet<CustomerSatisfactionSurveyViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_closeButton).For(v => v.ClickBinding(false)).To(vm => vm.CloseCommand);
            bindingSet.Bind(_webView).For(v => v.LoadUrlBinding()).To(vm => vm.Url);
            // The page closing its window runs the same command as the close button, so both paths
            // end in the same place.
            bindingSet.Bind(_webChromeClient).For(v => v.ClosedBinding()).To(vm => vm.CloseCommand);
        }

        public override bool OnSupportNavigateUp()
        {
            // Up navigation also closes through the view model. Returning true marks the event as
            // handled.
            ViewModel.CloseCommand.Execute();

            return true;
        }

        #endregion

    }

    public class CustomerSatisfactionSurveyWebChromeClient : WebChromeClient
    {
        /// <summary>
        /// Raised after the base handling of a window close. ClosedBinding subscribes to it.
        /// </summary>
        public event EventHandler Closed;

        #region Public Methods

        public override void OnCloseWindow(WebView window)
        {
            base.OnCloseWindow(window);

            // With no subscribers, the null-conditional call does nothing.
            Closed?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}

/*
 * Shows a messaging-preferences screen with an email row, an SMS row and a busy indicator, each
 * driven by its own child view model. OnCreate inflates the layout and wraps the found views in
 * view holders. Bind then connects those holders and the toolbar title to the view model, so it
 * depends on OnCreate having set them first. The toolbar's up button is routed to the view model's
 * back command.
 */
using Android.App;
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.Profile.MessagingPreferences;

namespace WelneRo.BrilaRex.Droid.Views.Profile.MessagingPreferences
{
    /// <summary>
    /// The theme without an action bar leaves the toolbar to the custom app bar layout found in
    /// OnCreate.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class MessagingPreferencesActivity : BindableAppCompatActivityBase<MessagingPreferencesViewModel>
    {
        /// <summary>
        /// Set in OnCreate; Bind reads its toolbar title text view, so it is null until OnCreate
        /// has run.
        /// </summary>
        private CustomAppBarLayout CustomAppBarLayout { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private MessagingPreferencesItemViewHolder EmailNotificationsItemViewHolder { get; set; }
        private MessagingPreferencesItemViewHolder SmsNotificationsItemViewHolder { get; set; }

        /// <summary>
        /// Each lookup below searches the hierarchy set by SetContentView, so that call has to come
        /// first or FindViewById returns null.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_messaging_preferences);
            CustomAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.customAppBarLayout);
            this.AdjustToolbar(CustomAppBarLayout.Toolbar);

            var emailNotificationsViewGroup = FindViewById<ViewGroup>(Resource.Id.emailNotificationsViewGroup);
            // Email and SMS rows share one holder type; each wraps a separate view group so the
            // two rows bind to different child view models.
            EmailNotificationsItemViewHolder = new MessagingPreferencesItemViewHolder(emailNotificationsViewGroup);

            var smsNotificationsViewGroup = FindViewById<ViewGroup>(Resource.Id.smsNotificationsViewGroup);
            SmsNotificationsItemViewHolder = new MessagingPreferencesItemViewHolder(smsNotificationsViewGroup);

            var activityIndicatorCoordinatorLayout = FindViewById<View>(Resource.Id.activityIndicatorCoordinatorLayout);
            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicatorView);
            // The indicator holder takes both the indicator view and the coordinator layout that
            // contains it.
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, activityIndicatorCoordinatorLayout);
        }

        /// <summary>
        /// Uses only the holders and views stored in OnCreate.
        /// </summary>
        public override void Bind(BindingSet<MessagingPreferencesViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // SetViewModelBinding passes a whole child view model to a holder, which then binds
            // its own views to it.
            bindingSet.Bind(ActivityIndicatorViewHolder)
                     .For(v => v.SetViewModelBinding())
                     .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(EmailNotificationsItemViewHolder)
                        .For(v => v.SetViewModelBinding())
                        .To(vm => vm.EmailNotificationsViewModel);

            // The property name SmsNotificationViewModel matches the view model's member as
            // written, so renaming it requires changing both sides.
            bindingSet.Bind(SmsNotificationsItemViewHolder)
                        .For(v => v.SetViewModelBinding())
                        .To(vm => vm.SmsNotificationViewModel);

            // Keeps the toolbar title in step with the view model's Title.
            bindingSet.Bind(CustomAppBarLayout.ToolbarTitleTextView)
                .For(s => s.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(CustomAppBarLayout.ToolbarTitleTextView)
                .For(s => s.TextBinding())
                .To(vm => vm.Title);
        }

        /// <summary>
        /// Returns true so the up press counts as handled; when NavigateBackCommand is null the
        /// press does nothing.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();

            return true;
        }
    }
}

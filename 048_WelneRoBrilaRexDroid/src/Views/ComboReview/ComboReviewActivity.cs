/*
 * Android screen for the combo review view model. OnCreate inflates the layout and finds the
 * toolbar, list, apply button and loading indicator. Bind then ties each of them to view model
 * properties and commands. Both the toolbar's up arrow and the hardware back button run
 * NavigateBackCommand.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;

namespace WelneRo.BrilaRex.Droid.Views.ComboReview
{
    /// <summary>
    /// Review of a combo before it goes into the basket: the combo's title, one row per chosen
    /// product (tapping one edits it) and the total, with the button that applies the combo.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class ComboReviewActivity : BindableAppCompatActivityBase<ComboReviewViewModel, ComboReviewParameters>
    {
        /// <summary>
        /// Kept as a field because Bind needs its title text view after OnCreate has looked it up.
        /// </summary>
        private CustomAppBarLayout _customAppBarLayout;

        private ComboReviewAdapter ContentAdapter { get; set; }

        private Button ApplyButton { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must come before every FindViewById below, which would otherwise search an empty
            // content view and find nothing.
            SetContentView(Resource.Layout.activity_combo_review);

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.combo_review_appbarlayout);
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.combo_review_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter's ItemsContext is the screen's view model, which matches the first type
            // argument of its row holders such as ComboReviewTitleItemViewHolder.
            ContentAdapter = new ComboReviewAdapter(recyclerView) { ItemsContext = ViewModel };
            recyclerView.SetAdapter(ContentAdapter);

            ApplyButton = FindViewById<Button>(Resource.Id.combo_review_apply_button);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.combo_review_activity_indicator);
            // The holder receives both the indicator and the list; its state comes from the
            // ActivityIndicatorViewModel bound in Bind.
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, recyclerView);
        }

        /// <summary>
        /// Uses the views found in OnCreate, so it relies on OnCreate having run first.
        /// </summary>
        public override void Bind(BindingSet<ComboReviewViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(ContentAdapter).For(v => v.ItemsBinding()).To(vm => vm.Content);
            bindingSet.Bind(ApplyButton).For(v => v.TextBinding()).To(vm => vm.ApplyBundleActionText);
            bindingSet.Bind(ApplyButton).For(v => v.ClickBinding()).To(vm => vm.ApplyComboBundleCommand);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }

        /// <summary>
        /// Up goes through the view model, which decides what leaving the review means.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand.Execute();

            // Returning true reports the up action as handled.
            return true;
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so the default back handling does not finish the
            // activity; only the command's outcome applies.
            ViewModel.NavigateBackCommand.Execute();
        }
    }
}

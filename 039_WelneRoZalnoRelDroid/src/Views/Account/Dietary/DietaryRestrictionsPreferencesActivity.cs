/*
 * Screen where the user edits dietary restrictions for nuts, dairy and soy. OnCreate sets the
 * layout, fills the static texts, and stores the three toggles, the save button and a loading
 * wrapper in fields. Bind then ties the toggles to the view model's restriction flags, the wrapper
 * to its loading state and the save button to SaveCommand. Because Bind reads those fields, it
 * relies on OnCreate having assigned them first. The toolbar's up action goes to the view model's
 * BackCommand.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.Dietary;

namespace WelneRo.ZalnoRel.Droid.Views.Account.Dietary
{
    /// <summary>
    /// The Xamarin Activity attribute registers this activity in the generated manifest with a
    /// theme that has no built-in action bar, and locks it to portrait.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DietaryRestrictionsPreferencesActivity : BindableAppCompatActivityBase<DietaryRestrictionsPreferencesViewModel>
    {
        private LoadingLayoutView _loadingView;
        private ToggleButton _nutsToggleButton;
        private ToggleButton _dairyToggleButton;
        private ToggleButton _soyToggleButton;
        private Button _saveChangesButton;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_dietary_restrictions_preference);

            this.AdjustToolbar(Resource.Id.dietary_restrictions_toolbar);

            var titleTextView = FindViewById<TextView>(Resource.Id.dietary_restrictions_title_textView);
            titleTextView.Text = Strings.Onboarding_Dietary;

            var promptTextView = FindViewById<TextView>(Resource.Id.dietary_restrictions_prompt_textView);
            promptTextView.Text = Strings.Onboarding_Dietary_Restrictions_Prompt;

            var noteTextView = FindViewById<TextView>(Resource.Id.dietary_restrictions_note_textView);
            noteTextView.Text = Strings.Onboarding_Dietary_Restrictions_Note;

            var loadingView = FindViewById<FrameLayout>(Resource.Id.dietary_preferences_activity_loading_view);
            // The raw FrameLayout is wrapped so that Bind can bind its loading state through
            // IsLoadingBinding.
            _loadingView = new LoadingLayoutView(loadingView);

            _nutsToggleButton = FindViewById<ToggleButton>(Resource.Id.nuts_togglebutton);
            // All three toggles share one handler that only recolours their text; storing the
            // values is left to the bindings and SaveCommand.
            _nutsToggleButton.CheckedChange += OnToggleCheckedChange;
            _dairyToggleButton = FindViewById<ToggleButton>(Resource.Id.dairy_togglebutton);
            _dairyToggleButton.CheckedChange += OnToggleCheckedChange;
            _soyToggleButton = FindViewById<ToggleButton>(Resource.Id.soy_togglebutton);
            _soyToggleButton.CheckedChange += OnToggleCheckedChange;
            _saveChangesButton = FindViewById<Button>(Resource.Id.save_button);

            SetupAppBarLayout(Resource.Id.dietary_restrictions_appbar);
            SetupScrollViewToolbarCoordination(Resource.Id.dietary_restrictions_scrollview);
        }

        public override void Bind(BindingSet<DietaryRestrictionsPreferencesViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_nutsToggleButton)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.DietaryViewModel.IsNutsRestricted);

            bindingSet.Bind(_dairyToggleButton)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.DietaryViewModel.IsDairyRestricted);

            bindingSet.Bind(_soyToggleButton)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.DietaryViewModel.IsSoyRestricted);

            bindingSet.Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.DietaryViewModel.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_saveChangesButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SaveCommand);
        }

        /// <summary>
        /// Uses the brand colour when the toggle is checked and dark gray otherwise, so checking
        /// soy turns its text brand-coloured. ContextCompat.GetColor resolves the resource to an
        /// ARGB int, which is wrapped in a Color. CheckedChange fires only on an actual change, so
        /// a toggle whose state never changes keeps its layout text colour.
        /// </summary>
        private void OnToggleCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var toggleButton = (ToggleButton)sender;
            var textColor = ContextCompat.GetColor(this, toggleButton.Checked ? Resource.Color.brand : Resource.Color.dark_gray);
            toggleButton.SetTextColor(new Color(textColor));
        }

        public override bool OnSupportNavigateUp()
        {
            // Returns true whether or not BackCommand is set, and the base implementation is not
            // called, so leaving through the up button depends on BackCommand.
            ViewModel.BackCommand?.Execute();
            return true;
        }
    }
}

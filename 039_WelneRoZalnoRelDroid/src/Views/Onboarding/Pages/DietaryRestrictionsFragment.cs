/*
 * Builds the dietary restrictions onboarding page by inflating its own layout into the panel of
 * the base page view, filling the headings and note with localized strings, and wiring three
 * toggle buttons. OnCreateView must run before Bind, because Bind uses the toggle fields it
 * assigns. Each toggle is bound to one restriction flag on the view model's dietary sub-model, and
 * one shared handler recolors a toggle's text when its checked state changes.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Onboarding.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;
using AndroidX.Core.Content;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Onboarding.Pages
{
    public class DietaryRestrictionsFragment : OnboardingPageFragmentBase<OnboardingDietaryRestrictionsViewModel>
    {
        private ToggleButton _nutsToggleButton;
        private ToggleButton _dairyToggleButton;
        private ToggleButton _soyToggleButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            // The base fragment's view is reused as the page, and this page's content is placed
            // inside its panel.
            var defaultView = base.OnCreateView(inflater, container, savedInstanceState);
            
            var panelLayout = defaultView.FindViewById<RelativeLayout>(Resource.Id.fragment_onboarding_pages_panel);

            // Passing true attaches the inflated layout to the panel, so the FindViewById calls on
            // defaultView below can reach its children.
            inflater.Inflate(Resource.Layout.fragment_onboarding_pages_dietaryrestrictions, panelLayout, true);
            
            var heading1 = defaultView.FindViewById<TextView>(Resource.Id.text_view_onboarding_pages_dietaryrestrictions_heading1);
            heading1.Text = Strings.Onboarding_Dietary;
            
            var heading2 = defaultView.FindViewById<TextView>(Resource.Id.text_view_onboarding_pages_dietaryrestrictions_heading2);
            heading2.Text = Strings.Onboarding_Dietary_Restrictions;
            
            var headingPrompt = defaultView.FindViewById<TextView>(Resource.Id.text_view_onboarding_pages_dietaryrestrictions_headingprompt);
            headingPrompt.Text = Strings.Onboarding_Dietary_Restrictions_Prompt;
            
            var note = defaultView.FindViewById<TextView>(Resource.Id.text_view_onboarding_pages_dietaryrestrictions_note);
            note.Text = Strings.Onboarding_Dietary_Restrictions_Note;

            _nutsToggleButton = defaultView.FindViewById<ToggleButton>(Resource.Id.toggle_button_fragment_onboarding_pages_dietaryrestrictions_nuts);
            // The handler is attached before Bind runs, so changes to Checked from a tap or from
            // the binding both recolor the text.
            _nutsToggleButton.CheckedChange += OnToggleCheckedChange;
            
            _dairyToggleButton = defaultView.FindViewById<ToggleButton>(Resource.Id.toggle_button_fragment_onboarding_pages_dietaryrestrictions_dairy);
            _dairyToggleButton.CheckedChange += OnToggleCheckedChange;
            
            _soyToggleButton = defaultView.FindViewById<ToggleButton>(Resource.Id.toggle_button_fragment_onboarding_pages_dietaryrestrictions_soy);
            _soyToggleButton.CheckedChange += OnToggleCheckedChange;
            return defaultView;
        }

        public override void Bind(BindingSet<OnboardingDietaryRestrictionsViewModel> bindingSet)
        {
            // The base bindings are set up first, then this page adds its own.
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

            // The loading indicator follows the dietary sub-model's loading flag.
            bindingSet.Bind(LoadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.DietaryViewModel.ActivityIndicatorViewModel.IsLoading);
        }
        private void OnToggleCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // All three toggles share this handler, so sender identifies which one changed.
            var toggleButton = (ToggleButton)sender;
            // A checked toggle gets white text and an unchecked one gets the secondary color;
            // ContextCompat.GetColor resolves the resource to a color value for the current
            // context.
            toggleButton.SetTextColor(new Color(ContextCompat.GetColor(Context, toggleButton.Checked
                ? Resource.Color.white
                : Resource.Color.secondary)));
        }
    }
}

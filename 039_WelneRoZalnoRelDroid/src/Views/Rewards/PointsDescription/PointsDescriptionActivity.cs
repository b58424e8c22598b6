/*
 * Portrait activity without an action bar that explains how points are earned, with a close button
 * bound to back navigation. OnCreate inflates the layout, captures the controls and fills the
 * third step's description from string resources. Bind then attaches the close button, so it needs
 * the field set in OnCreate.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.PointsDescription
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PointsDescriptionActivity : BindableAppCompatActivityBase<PointsDescriptionViewModel>
    {
        private ImageButton _closeButton;
        private TextView _thirdStepDescriptionTextView;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.points_description_view);
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_button);   
            _thirdStepDescriptionTextView = FindViewById<TextView>(Resource.Id.points_3_description);   
            // Only this step's text is assigned in code, from the shared string resources.
            _thirdStepDescriptionTextView.Text = Strings.Loyalty_Points_Description_Third_Step_Description;
        }
        
        public override void Bind(BindingSet<PointsDescriptionViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // A tap on close runs NavigateBackCommand. The activity does no navigation itself.
            bindingSet.Bind(_closeButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
        }
    }
}

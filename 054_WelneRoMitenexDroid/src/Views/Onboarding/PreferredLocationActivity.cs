/*
 * Shows the preferred-location onboarding screen, inflating its layout and binding the single
 * button's click to the view model's command that navigates to location selection. Unlike the new
 * features screen, no runtime theme is applied here.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Presentation.ViewModels.Onboarding;

namespace WelneRo.Mitenex.Droid.Views.Onboarding;

[Activity]
public class PreferredLocationActivity : BindableAppCompatActivityBase<PreferredLocationViewModel>
{
    private Button SelectLocationButton { get; set; }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        SetContentView(Resource.Layout.activity_preferred_location);

        // Looked up after SetContentView, since FindViewById returns null before the layout is
        // inflated.
        SelectLocationButton = FindViewById<Button>(Resource.Id.selectLocationButton);
    }

    public override void Bind(BindingSet<PreferredLocationViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(SelectLocationButton)
            .For(v => v.ClickBinding())
            .To(vm => vm.NavigateToSelectLocationCommand);
    }
}

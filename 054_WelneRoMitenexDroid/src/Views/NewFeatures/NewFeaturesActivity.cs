/*
 * Shows the new features screen and binds its single button to the view model's NextCommand. In
 * OnCreate a stored theme is applied before the layout is inflated, and the button is looked up
 * for later binding.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Mitenex.Presentation.ViewModels.NewFeatures;

namespace WelneRo.Mitenex.Droid.Views.NewFeatures;
    
[Activity]
public class NewFeaturesActivity : BindableAppCompatActivityBase<NewFeaturesViewModel>
{
    private Button ActionButton { get; set; }
        
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // The theme must be set before SetContentView so inflated views use it; if none is found,
        // the activity keeps its default theme.
        if (ThemeManager.TryGetTheme(this, out var theme))
        {
            SetTheme(theme);
        }
            
        SetContentView(Resource.Layout.activity_new_features);

        ActionButton = FindViewById<Button>(Resource.Id.actionButton);
    }

    public override void Bind(BindingSet<NewFeaturesViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        // Tapping the button runs NextCommand.
        bindingSet.Bind(ActionButton)
            .For(v => v.ClickBinding())
            .To(vm => vm.NextCommand);
    }
}

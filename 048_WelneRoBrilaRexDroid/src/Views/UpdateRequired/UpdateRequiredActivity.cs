/*
 * Full-screen activity without an action bar that tells the user an update is needed. It shows a
 * title, a description and one action button. OnCreate sets the layout and looks up the three
 * views. Bind then connects them to UpdateRequiredViewModel, so it relies on those properties
 * having been assigned first.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.UpdateRequired;

namespace WelneRo.BrilaRex.Droid.Views.UpdateRequired
{
    [Activity(Theme="@style/AppTheme.NoActionBar")]
    public class UpdateRequiredActivity : BindableAppCompatActivityBase<UpdateRequiredViewModel>
    {
        public TextView TitleTextView { get; private set; }
        public TextView DescriptionTextView { get; private set; }
        public Button ActionButton { get; private set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The content view must be set before the FindViewById calls below; otherwise they
            // have nothing to search.
            SetContentView(Resource.Layout.viewImageAndInfo);

            TitleTextView = FindViewById<TextView>(Resource.Id.textViewTitle);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.textViewDescription);
            ActionButton = FindViewById<Button>(Resource.Id.buttonAction);
        }

        public override void Bind(BindingSet<UpdateRequiredViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            // The view model supplies both the button's label and the command it runs when tapped.
            bindingSet.Bind(ActionButton).For(v => v.TextBinding()).To(vm => vm.ActionTitle);
            bindingSet.Bind(ActionButton).For(v => v.ClickBinding()).To(vm => vm.ActionCommand);
        }
    }
}

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;

namespace WelneRo.ZalnoRel.Droid.Views.StoreDetails
{
    /// <summary>
    /// Store details screen, opened for a result by the locations screens.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StoreDetailsActivity : BindableAppCompatActivityBase<StoreDetailsViewModel, StoreDetailsParameters>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_store_details);

            SelectStoreButton = FindViewById<Button>(Resource.Id.btnOrderAtTargetStore);
        }

        Button SelectStoreButton { get; set; }

        public override void Bind(BindingSet<StoreDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SelectStoreButton).For(v => v.ClickBinding()).To(vm => vm.SelectStoreCommand);
        }
    }
}

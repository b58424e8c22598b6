using Android.App;
using Android.Content.PM;
using Android.OS;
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
        }
    }
}

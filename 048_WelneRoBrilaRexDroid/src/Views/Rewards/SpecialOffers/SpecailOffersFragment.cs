/*
 * Hosts the special-offers list. It inflates its layout, themed when a theme is found.
 * OnViewCreated builds the RecyclerView with a SpecialOffersAdapter and wraps the activity
 * indicator in a holder. Bind then feeds both from SpecialOffersViewModel, and it uses the objects
 * OnViewCreated created, so that step must come first.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers;
using AndroidX.RecyclerView.Widget;


namespace WelneRo.BrilaRex.Droid.Views.Rewards.SpecialOffers
{
    [Theme(Desired = "Rewards")]
    public class SpecailOffersFragment : BindableFragmentBase<SpecialOffersViewModel>
    {
        private SpecialOffersAdapter SpecialOffersAdapter { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        public override View OnCreateView(LayoutInflater inflater,
            ViewGroup container, Bundle savedInstanceState)
        {
            // When ThemeManager yields a theme for this fragment, the layout is inflated with it;
            // otherwise the plain inflation below is used.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                return inflater.Inflate(Resource.Layout.fragment_special_offers, container, false,
                    theme);
            }

            return inflater.Inflate(Resource.Layout.fragment_special_offers, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.specialOffersList);
            // ItemsContext passes the fragment's view model to the item view holders, which take
            // SpecialOffersViewModel as their parent type.
            SpecialOffersAdapter = new SpecialOffersAdapter(recyclerView)
            {
                ItemsContext = ViewModel
            };
            recyclerView.SetAdapter(SpecialOffersAdapter);
            // A LinearLayoutManager built from just a context lays the rows out as one vertical
            // list.
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.specialOffersActivityIndicatorView);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        public override void Bind(BindingSet<SpecialOffersViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(SpecialOffersAdapter)
                .For(v => v.ItemsBinding()).To(vm => vm.SpecialOffersItems);
        }
    }

}

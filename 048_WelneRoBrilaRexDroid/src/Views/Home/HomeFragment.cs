/*
 * Hosts the home screen. OnCreateView inflates the layout, attaches a HomeAdapter to the
 * RecyclerView and wraps the order bar and activity indicator in view holders. Bind then connects
 * those objects to HomeItems, OrderBar and ActivityIndicatorViewModel on the HomeViewModel, so the
 * holders must exist before Bind runs. The hamburger button opens the side bar drawer only while
 * the fragment is resumed.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;

namespace WelneRo.BrilaRex.Droid.Views.Home
{
    public class HomeFragment : BindableFragmentBase<HomeViewModel, HomeParameters>
    {
        private RecyclerView _homeRecyclerView;
        private HomeAdapter _homeAdapter;
        private OrderBarViewHolder _orderBarViewHolder;
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private ImageButton _hamburgerButton;

        public static HomeFragment NewInstance(HomeParameters parameters)
        {
            // Parameters travel in the arguments Bundle because Android restores a recreated
            // fragment's Arguments, while values held in fields would be lost.
            var arguments = new Bundle();
            arguments.PutParameters(parameters);

            return new HomeFragment { Arguments = arguments };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.FragmentHome, container, false);

            _hamburgerButton = view.FindViewById<ImageButton>(Resource.Id.hamburgerButton);

            _homeRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            // The HomeViewModel becomes the items context, which every row holder in the home list
            // takes as its first type argument.
            _homeAdapter = new HomeAdapter(_homeRecyclerView) { ItemsContext = ViewModel };

            _homeRecyclerView.SetAdapter(_homeAdapter);
            _homeRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            var orderBarView = view.FindViewById(Resource.Id.orderBarLayout);
            _orderBarViewHolder = new OrderBarViewHolder(orderBarView);

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicator);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps exactly one handler attached
            // while the fragment is visible, even across repeated pause and resume cycles.
            _hamburgerButton.Click += OpenMenu;
        }

        public override void OnPause()
        {
            base.OnPause();
            _hamburgerButton.Click -= OpenMenu;
        }

        public override void Bind(BindingSet<HomeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_homeAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.HomeItems);

            bindingSet.Bind(_orderBarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderBar);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }

        /// <summary>
        /// The host activity must implement ISideBarHost, because the direct cast throws otherwise.
        /// A null Activity casts to null, so the call is skipped.
        /// </summary>
        private void OpenMenu(object sender, EventArgs e)
        {
            ((ISideBarHost)Activity)?.OpenDrawer();
        }
    }
}

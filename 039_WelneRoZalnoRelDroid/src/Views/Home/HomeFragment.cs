/*
 * Shows the home page and binds its views to HomeViewModel. NewInstance packs HomeParameters into
 * the arguments bundle. OnCreateView inflates the layout and keeps the views in fields, and Bind
 * connects those fields to the view model, so binding depends on the views having been found
 * first. The welcome and action texts follow the view model, while the account button's label is
 * set once from the shared Strings resources.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;

namespace WelneRo.ZalnoRel.Droid.Views.Home
{
    /// <summary>
    /// Home page of the main screen: the welcome line, the primary action (order, or join for a
    /// guest) and the account button.
    /// </summary>
    public class HomeFragment : BindableFragmentBase<HomeViewModel, HomeParameters>
    {
        private TextView _welcomeTextView;
        private Button _actionButton;
        private Button _accountButton;
        private LoadingLayoutView _loadingView;

        /// <summary>
        /// Parameters travel in the arguments bundle, so they survive the fragment being recreated.
        /// </summary>
        public static HomeFragment NewInstance(HomeParameters parameters)
        {
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            return new HomeFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself; attaching it here as well would add it twice.
            var view = inflater.Inflate(Resource.Layout.fragment_home, container, false);

            _welcomeTextView = view.FindViewById<TextView>(Resource.Id.home_welcome_text_view);
            _actionButton = view.FindViewById<Button>(Resource.Id.home_action_button);
            _accountButton = view.FindViewById<Button>(Resource.Id.home_account_button);
            // This is a fixed localized label and is not bound, so it does not change while the
            // fragment lives.
            _accountButton.Text = Strings.Home_Button_Account;
            _loadingView = new LoadingLayoutView(view.FindViewById<FrameLayout>(Resource.Id.loading_view));

            return view;
        }

        public override void Bind(BindingSet<HomeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_welcomeTextView).For(v => v.TextBinding()).To(vm => vm.WelcomeText);
            bindingSet.Bind(_actionButton).For(v => v.TextBinding()).To(vm => vm.ActionText);
            bindingSet.Bind(_actionButton).For(v => v.ClickBinding()).To(vm => vm.StartOrderCommand);
            bindingSet.Bind(_accountButton).For(v => v.ClickBinding()).To(vm => vm.StartAccountCommand);
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
    }
}

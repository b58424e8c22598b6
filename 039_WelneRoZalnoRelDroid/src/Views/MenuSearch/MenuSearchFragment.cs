using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch;

namespace WelneRo.ZalnoRel.Droid.Views.MenuSearch
{
    /// <summary>
    /// Menu search page: the query field (each edit searches), the search state and placeholder
    /// lines, and the back button.
    /// </summary>
    public class MenuSearchFragment : BindableFragmentBase<MenuSearchViewModel, MenuSearchParameters>
    {
        private EditText _searchEditText;
        private TextView _searchStateTextView;
        private TextView _placeholderTextView;
        private ImageButton _backButton;
        private LoadingLayoutView _loadingView;

        public static MenuSearchFragment NewInstance(MenuSearchParameters parameters)
        {
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            return new MenuSearchFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_menu_search, container, false);

            _searchEditText = view.FindViewById<EditText>(Resource.Id.menu_search_edit_text);
            _searchStateTextView = view.FindViewById<TextView>(Resource.Id.menu_search_state_text_view);
            _placeholderTextView = view.FindViewById<TextView>(Resource.Id.menu_search_placeholder_text_view);
            _backButton = view.FindViewById<ImageButton>(Resource.Id.menu_search_back_button);
            _loadingView = new LoadingLayoutView(view.FindViewById<FrameLayout>(Resource.Id.loading_view));

            return view;
        }

        public override void Bind(BindingSet<MenuSearchViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_searchEditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.SearchQuery);
            bindingSet.Bind(_searchStateTextView).For(v => v.TextBinding()).To(vm => vm.SearchState);
            bindingSet.Bind(_placeholderTextView).For(v => v.TextBinding()).To(vm => vm.ListPlaceholderMessage);
            bindingSet.Bind(_backButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
    }
}

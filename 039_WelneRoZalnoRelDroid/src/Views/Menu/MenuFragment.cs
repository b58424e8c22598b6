/*
 * Shows a list of menu categories with a loading overlay, an order-type panel offering pick-up or
 * delivery, and an error panel with a retry button. OnCreateView inflates the layout with a theme
 * style, finds the views, fills their fixed texts from the Strings resources and connects the
 * adapter to the view model. Bind then ties the items, clicks, loading state and panel
 * visibilities to the view model. The host activity's action bar is shown or laid over content
 * according to IsSearchingAvailable, both through bindings and in AdjustAppBar. The main
 * activity's location bar is shown or hidden on resume and pause.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Main;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using Android.OS;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Menu
{
    [Theme(Desired = "Menu")]
    public class MenuFragment : BindableFragmentBase<MenuViewModel, MenuParameters>
    {
        /// <summary>
        /// Holds the style resource id that ThemeManager found for this fragment. It is stored only
        /// when a theme is found.
        /// </summary>
        private int _themeResourceId;

        private LoadingLayoutView _loadingView;
        private RecyclerView _menuRecyclerView;
        private MenuRecyclerViewAdapter _menuRecyclerViewAdapter;
        private View _emptyViewContainer;
        private SelectionView _selectionView;
        private View _contentContainerView;
        private View _errorViewContainer;
        private ErrorStateView _errorStateView;
        private Button _retryErrorStateButton;
        private IActivityWithActionBar _parentActivity;

        
        /// <summary>
        /// The parameters go into the arguments bundle, which Android keeps and restores together
        /// with the fragment.
        /// </summary>
        public static MenuFragment NewInstance(MenuParameters parameters)
        {
            var fragment = new MenuFragment();
            var bundle = new Bundle();

            bundle.PutParameters(parameters);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The style id produced by this lookup is the same one passed to Inflate below.
            if (ThemeManager.TryGetTheme(this, out int styleResId))
            {
                _themeResourceId = styleResId;
            }
            
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.menu_fragment, null, false, styleResId);

            var content = view.FindViewById<FrameLayout>(Resource.Id.LoadingLayout_Content);
            _loadingView = new LoadingLayoutView(content);
            
            _contentContainerView = view.FindViewById(Resource.Id.ContentContainerView);
            _menuRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.MenuRecyclerView);
            _menuRecyclerViewAdapter = new MenuRecyclerViewAdapter(_menuRecyclerView);
            // The adapter's item context is this fragment's MenuViewModel, which matches the first
            // type argument of MenuItemViewHolder.
            _menuRecyclerViewAdapter.ItemsContext = ViewModel;
            _menuRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _menuRecyclerView.SetAdapter(_menuRecyclerViewAdapter);

            _emptyViewContainer = view.FindViewById(Resource.Id.EmptyViewContainer);
            var emptyOptTitle = view.FindViewById<TextView>(Resource.Id.OrderOptionHeader);
            emptyOptTitle.Text = Strings.Order_Type_Selection_Header_Text;
            _selectionView = view.FindViewById<SelectionView>(Resource.Id.SelectionMenuView);
            _selectionView.PickUpButton.Text = Strings.Order_Type_Selection_PickUp_Button;
            _selectionView.DeliveryButton.Text = Strings.Order_Type_Selection_Delivery_Button;
            _selectionView.DescriptionText.Text = Strings.Order_Type_Selection_Description_Text;
            
            _errorViewContainer = view.FindViewById(Resource.Id.ErrorViewContainer);
            _errorStateView = view.FindViewById<ErrorStateView>(Resource.Id.ErrorStateView);
            _errorStateView.TitleTextView.Text = Strings.Error_State_Header_Text;
            _errorStateView.DetailsTextView.Text = Strings.Error_State_Description_Text;
            _retryErrorStateButton = view.FindViewById<Button>(Resource.Id.RetryErrorStateButton);

            // This is null when the host activity does not implement IActivityWithActionBar, and
            // AdjustAppBar guards its calls with null-conditionals.
            _parentActivity = Activity as IActivityWithActionBar;
            
            // Without this, OnCreateOptionsMenu and OnOptionsItemSelected are not called for this
            // fragment.
            HasOptionsMenu = true;

            return view;
        }
        
        public override void Bind(BindingSet<MenuViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // MenuItems supplies the adapter's rows, and a click on a row is sent to
            // NavigateToCategoryCommand.
            bindingSet
                .Bind(_menuRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.MenuItems);
            
            bindingSet
                .Bind(_menuRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.NavigateToCategoryCommand);
            
            bindingSet
                .Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            // The conversion is inverted, so the order-type panel is visible while IsInitialized
            // is false and gone once it becomes true.
            bindingSet
                .Bind(_emptyViewContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.OrderOptionsService.IsInitialized)
                .WithConversion<InvertVisibleGoneValueConverter>();
            
            bindingSet
                .Bind(_selectionView.PickUpButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChoosePickUpCommand);
            
            bindingSet
                .Bind(_selectionView.DeliveryButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChooseDeliveryCommand);

            // The list and the error container use opposite converters on IsError, so only one of
            // them shows. IsError true hides the list and shows the error panel, and false does
            // the reverse.
            bindingSet
                .Bind(_menuRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsError)
                .WithConversion<InvertVisibleGoneValueConverter>();
            
            bindingSet
                .Bind(_errorViewContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsError)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
            
            bindingSet
                .Bind(_retryErrorStateButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.RetryUpdateMenuCommand);
            
            // Both bindings follow IsSearchingAvailable. When it is true, the action bar is shown
            // and not laid over content; when it is false, the bar is hidden and
            // ShowActionBarOverContent receives true.
            bindingSet
                .Bind(_parentActivity)
                .For(v => v.SetActionBarVisibilityBinding())
                .To(vm => vm.IsSearchingAvailable);
            
            bindingSet
                .Bind(_parentActivity)
                .For(v => v.ShowActionBarOverContentBinding())
                .To(vm => vm.IsSearchingAvailable)
                .WithConversion<FlexiMvvm.ValueConverters.InvertValueConverter>();
            
        }

        /// <summary>
        /// Applies the same two settings as the bindings, taken directly from the current
        /// IsSearchingAvailable value.
        /// </summary>
        protected override void AdjustAppBar()
        {
            _parentActivity?.SetActionBarVisibility(ViewModel.IsSearchingAvailable);
            _parentActivity?.ShowActionBarOverContent(!ViewModel.IsSearchingAvailable);
        }
        
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.people_list_menu, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the search button runs SearchCommand. Every item, including that one, still
            // goes to the base handler, whose result is returned.
            if (item.ItemId == Resource.Id.searchMenuButton)
            {
                ViewModel.SearchCommand.Execute();
            }

            return base.OnOptionsItemSelected(item);
        }
        
        public override void OnResume()
        {
            base.OnResume();
            // Called with the fixed key "viewMenu" each time the fragment resumes.
            BritefenHelper.Engage("viewMenu");
            
            // The location bar shows only once the order options service is initialized, which is
            // when the order-type panel is gone. The cast gives null for any host other than
            // MainActivity, and then nothing happens.
            if (ViewModel.OrderOptionsService.IsInitialized)
            {
                (Activity as MainActivity)?.ShowLocationBar();
            }
            else
            {
                (Activity as MainActivity)?.HideLocationBar();                
            }
        }
        
        public override void OnPause()
        {
            // The bar is hidden on every pause, and OnResume decides again whether to show it.
            base.OnPause();
            (Activity as MainActivity)?.HideLocationBar();
        }
    }
}

/*
 * Hosts SelectCarViewModel as an activity listing saved cars. OnCreate applies the theme, inflates
 * the layout, finds the views and sets up a RecyclerView with a SelectCarAdapter. Bind then feeds
 * the adapter from Content and ties the buttons, the empty state and the indicator to the view
 * model. The edit button shows only when CarsAvailable is true, and the add button is enabled only
 * while CanAddNewCar is true.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    /// <summary>
    /// The saved cars for curbside pickup: pick one, or switch to edit mode to remove cars, or add
    /// a new one. The rows read edit mode and the commands from this screen's view model.
    /// </summary>
    [Theme(Desired = "General")]
    [Activity]
    public class SelectCarActivity : BindableAppCompatActivityBase<SelectCarViewModel, SelectCarParameters>
    {
        private TextView TitleTextView { get; set; }

        private RecyclerView CarsRecyclerView { get; set; }

        private SelectCarAdapter CarsAdapter { get; set; }

        private Button EditButton { get; set; }

        private Button AddNewCarButton { get; set; }

        private EmptyStateViewHolder EmptyStateViewHolder { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is applied before SetContentView so the inflated views use it; without
            // one, the activity keeps its current theme.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                SetTheme(theme);
            }

            SetContentView(Resource.Layout.activity_select_car);
            this.AdjustToolbar(Resource.Id.select_car_toolbar);

            TitleTextView = FindViewById<TextView>(Resource.Id.select_car_title_text_view).NotNull();
            EditButton = FindViewById<Button>(Resource.Id.select_car_edit_button).NotNull();
            AddNewCarButton = FindViewById<Button>(Resource.Id.select_car_add_new_car_button).NotNull();

            CarsRecyclerView = FindViewById<RecyclerView>(Resource.Id.select_car_cars_recycler_view).NotNull();
            // ItemsContext is set when the adapter is created, before Bind supplies the items from
            // Content.
            CarsAdapter = new SelectCarAdapter(CarsRecyclerView) { ItemsContext = ViewModel };
            CarsRecyclerView.SetAdapter(CarsAdapter);
            // A LinearLayoutManager lays the cars out as a vertical list.
            CarsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            EmptyStateViewHolder = new EmptyStateViewHolder(FindViewById<EmptyStateView>(Resource.Id.select_car_empty_state_view).NotNull());
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.select_car_activity_indicator_view).NotNull());
        }

        public override void Bind(BindingSet<SelectCarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // The toolbar's Home item runs NavigateBackCommand.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

            // Content is the adapter's item source; changes to it reach the list through this
            // binding.
            bindingSet.Bind(CarsAdapter).For(v => v.ItemsBinding()).To(vm => vm.Content);

            bindingSet.Bind(EditButton).For(v => v.ClickBinding()).To(vm => vm.ToggleEditModeCommand);
            // VisibleGoneValueConverter maps CarsAvailable true to visible and false to gone, so
            // with no cars the edit button is removed from the layout.
            bindingSet.Bind(EditButton).For(v => v.VisibilityBinding()).To(vm => vm.CarsAvailable).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(AddNewCarButton).For(v => v.ClickBinding()).To(vm => vm.AddNewCarCommand);
            bindingSet.Bind(AddNewCarButton).For(v => v.EnabledBinding()).To(vm => vm.CanAddNewCar);

            bindingSet.Bind(EmptyStateViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmptyStateViewModel);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}

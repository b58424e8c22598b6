/*
 * Shows one store's details in portrait and binds them to StoreDetailsViewModel. OnCreate inflates
 * the layout, hides the card's info icon, attaches a vertical WorkingHoursRecyclerAdapter to the
 * hours list and fills the static button texts. Bind redraws the card from ViewModel.Store, feeds
 * the hours list, puts the phone number on the call button and hides the select button outside
 * Selection mode. OnBackPressed hands back navigation to NavigateBackCommand.
 * WorkingHoursRecyclerAdapter builds one WorkingHoursCellViewHolder per row, and each holder
 * copies its day and time text when bound.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;

namespace WelneRo.ZalnoRel.Droid.Views.StoreDetails
{
    /// <summary>
    /// Store details screen, opened for a result by the locations screens: the store card (with its
    /// favourite toggle for members), the working hours, call and directions, and the select button in
    /// Selection mode. Back goes through the view model, which hands the caller the favourite change.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StoreDetailsActivity : BindableAppCompatActivityBase<StoreDetailsViewModel, StoreDetailsParameters>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_store_details);

            // Kept in a property because Bind needs the card and its favourite button.
            StoreView = FindViewById<StoreDetailsView>(Resource.Id.store_details_store_view);
            // Hidden once here; nothing in Bind shows it again.
            StoreView.InfoImageView.Visibility = ViewStates.Gone;

            var workingHoursRecyclerView = FindViewById<RecyclerView>(Resource.Id.store_details_working_hours_recycler_view);
            // The activity itself is the context; the hours are stacked vertically.
            workingHoursRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            WorkingHoursAdapter = new WorkingHoursRecyclerAdapter(workingHoursRecyclerView);
            workingHoursRecyclerView.SetAdapter(WorkingHoursAdapter);

            // The phone button gets no fixed text because Bind fills it from PhoneNumber.
            PhoneButton = FindViewById<Button>(Resource.Id.store_details_phone_button);
            DirectionsButton = FindViewById<Button>(Resource.Id.store_details_directions_button);
            DirectionsButton.Text = Strings.StoreDetails_Directions_Button;
            SelectStoreButton = FindViewById<Button>(Resource.Id.btnOrderAtTargetStore);
            SelectStoreButton.Text = Strings.StoreDetails_Select_Button;
        }

        /// <summary>
        /// These properties have no access modifier, so they are private; OnCreate sets them and
        /// Bind reads them.
        /// </summary>
        StoreDetailsView StoreView { get; set; }

        WorkingHoursRecyclerAdapter WorkingHoursAdapter { get; set; }

        Button PhoneButton { get; set; }

        Button DirectionsButton { get; set; }

        Button SelectStoreButton { get; set; }

        public override void Bind(BindingSet<StoreDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The card is drawn again when the store arrives and when its favourite state changes; the toggle is hidden for guests.
            bindingSet.Bind(StoreView).For(v => v.Bind<StoreDetailsView, bool>((view, _) =>
            {
                // The bound bool is discarded and the card is redrawn from ViewModel.Store as a
                // whole. The null check skips the redraw while Store is still null, for instance
                // if the binding fires before the store has loaded.
                if (ViewModel.Store != null)
                {
                    // IsGuest is read at redraw time only, so a change to IsGuest alone does not
                    // redraw the card.
                    view.SetStoreInfo(ViewModel.Store, ViewModel.IsGuest);
                }
            })).To(vm => vm.Store.IsFavorite);
            // The favourite button belongs to the card view, so it is found through StoreView and
            // not in the layout.
            bindingSet.Bind(StoreView.FavoriteImageButton).For(v => v.ClickBinding()).To(vm => vm.ToggleFavoriteCommand);
            bindingSet.Bind(WorkingHoursAdapter).For(v => v.ItemsBinding()).To(vm => vm.WorkingHours);
            // The same button shows the number and starts the call.
            bindingSet.Bind(PhoneButton).For(v => v.TextBinding()).To(vm => vm.PhoneNumber);
            bindingSet.Bind(PhoneButton).For(v => v.ClickBinding()).To(vm => vm.CallStoreCommand);
            bindingSet.Bind(DirectionsButton).For(v => v.ClickBinding()).To(vm => vm.DirectionsCommand);
            bindingSet.Bind(SelectStoreButton).For(v => v.VisibilityBinding()).To(vm => vm.IsSelectionMode).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(SelectStoreButton).For(v => v.ClickBinding()).To(vm => vm.SelectStoreCommand);
        }

        /// <summary>
        /// Overrides the default back handling without calling the base, so the activity does not
        /// finish on its own and the command decides what happens. If NavigateBackCommand is null,
        /// back does nothing.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBackCommand?.Execute();
        }
    }

    /// <summary>
    /// The store's working hours, one row a day.
    /// </summary>
    public class WorkingHoursRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public WorkingHoursRecyclerAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // Every row uses cell_working_hours, whatever its view type, inflated unattached for
            // the RecyclerView to attach.
            return new WorkingHoursCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_working_hours, parent, false));
        }
    }

    /// <summary>
    /// Row holder for one entry of working hours; unlike the ingredient cells, it writes its text
    /// directly instead of through bindings.
    /// </summary>
    public class WorkingHoursCellViewHolder : RecyclerViewBindableItemViewHolder<StoreDetailsViewModel, WorkingHoursItemViewModel>
    {
        private readonly TextView _daysTextView;
        private readonly TextView _timeTextView;

        public WorkingHoursCellViewHolder(View itemView) : base(itemView)
        {
            // Looked up once per holder, so binding a reused holder does not search again.
            _daysTextView = itemView.FindViewById<TextView>(Resource.Id.working_hours_days_text);
            _timeTextView = itemView.FindViewById<TextView>(Resource.Id.working_hours_time_text);
        }

        /// <summary>
        /// Copies Days and Time into the text views when the row is bound; later changes to the
        /// same item are not shown until the row is bound again.
        /// </summary>
        public override void Bind(WorkingHoursItemViewModel item)
        {
            base.Bind(item);
            _daysTextView.Text = item.Days;
            _timeTextView.Text = item.Time;
        }
    }
}

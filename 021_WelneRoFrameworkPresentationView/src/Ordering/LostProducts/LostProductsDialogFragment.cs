/*
 * Shows a flyout dialog that lists products reported as lost, with a submit button that navigates
 * back. OnCreateDialog inflates the layout, builds the dialog and sets up the list with its
 * adapter. The adapter's items context is the fragment's view model. Bind then feeds the adapter
 * from LostProductItems and links the button. Bind uses the button and adapter created in
 * OnCreateDialog, so it needs that method to have run first.
 */
using System.Collections.ObjectModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Views.Dialogs;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsDialogFragment : BindableDialogFragmentBase<LostProductsViewModel, LostProductsParameters>
    {
        public Button SubmitButton { get; private set; }
        private RecyclerView _lostProductRecyclerView;
        private LostProductsAdapter _lostProductsAdapter;
        /// <summary>
        /// Parameters travel in the arguments bundle so the fragment can be rebuilt from them.
        /// </summary>
        public static LostProductsDialogFragment NewInstance(LostProductsParameters parameters)
        {
            var fragment = new LostProductsDialogFragment();
            var args = new Bundle();
            args.PutParameters(parameters);
            fragment.Arguments = args;
            return fragment;
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_lost_products, null);

            Flyout1Dialog builder = new Flyout1Dialog(Activity);
            builder.SetContentView(view);

            SubmitButton = builder.FindViewById<Button>(Resource.Id.lost_product_error_submit_button);
            _lostProductRecyclerView = builder.FindViewById<RecyclerView>(Resource.Id.lost_product_recycler_view);

            // ItemsContext is taken from ViewModel at the moment the dialog is created.
            _lostProductsAdapter = new LostProductsAdapter(_lostProductRecyclerView)
            {
                ItemsContext = ViewModel
            };
            _lostProductRecyclerView.SetAdapter(_lostProductsAdapter);
            // LinearLayoutManager with only a context lays rows out vertically.
            _lostProductRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            return builder;

        }

        public override void Bind(BindingSet<LostProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Submitting only runs NavigateBackCommand. Nothing else is sent from this dialog.
            bindingSet.Bind(SubmitButton)
                      .For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);

            // Rows follow LostProductItems, so changes to that observable collection update the
            // list.
            bindingSet.Bind(_lostProductsAdapter)
             .For(adapter => adapter.ItemsBinding()).To<ObservableCollection<LostProductsItemViewModel>>(viewModel => viewModel.LostProductItems);
        }
    }
}

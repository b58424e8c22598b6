/*
 * Flyout dialog fragment that shows a fee breakdown: a title, a continue button and a vertical
 * list of fee items bound to FeeDetailsViewModel. NewInstance packs the parameters into the
 * fragment arguments. OnCreateDialog then inflates the themed layout, builds the FlyoutDialog and
 * attaches the adapter, and Bind links the title, button and list to the view model. Cancelling
 * the dialog runs the view model's cancel command.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.Shared.FeeDetails;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.FeeDetails
{
    [Theme(Desired = FeeDetailsTheme.Name)]
    public sealed class FeeDetailsFlyoutFragment : FlyoutFragmentBase<FeeDetailsViewModel, FeeDetailsParameters>
    {
        /// <summary>
        /// This keeps its default of 0 when TryGetTheme finds no theme, and that value is then
        /// passed to FlyoutDialog.
        /// </summary>
        private int _themeResourceId;
        
        private TextView? _titleTextView;
        private TextView? _descriptionTextView;
        private Button? _feeDetailsButton;
        
        private RecyclerView? _itemsRecyclerView;
        private FeeDetailsAdapter? _itemsAdapter;

        /// <summary>
        /// The view is looked up on Dialog and cached on first read, so it is only usable once the
        /// dialog exists.
        /// </summary>
        public TextView TitleTextView =>
            _titleTextView ?? (_titleTextView = Dialog!.FindViewById<TextView>(Resource.Id.titleTextView)!.NotNull());

        private TextView DescriptionTextView =>
            _descriptionTextView ?? (_descriptionTextView =
                Dialog!.FindViewById<TextView>(Resource.Id.descriptionTextView)!.NotNull());

        private RecyclerView ItemsRecyclerView =>
            _itemsRecyclerView ?? (_itemsRecyclerView =
                Dialog!.FindViewById<RecyclerView>(Resource.Id.itemsRecyclerView)!.NotNull());

        /// <summary>
        /// The adapter is created on first use with ViewModel as its items context, so ViewModel
        /// must be set before OnCreateDialog reads it.
        /// </summary>
        private FeeDetailsAdapter ItemsAdapter =>
            _itemsAdapter ?? (_itemsAdapter = new FeeDetailsAdapter(ItemsRecyclerView, ViewModel));

        public static FeeDetailsFlyoutFragment NewInstance(FeeDetailsParameters parameters)
        {
            var arguments = new Bundle();
            arguments.PutParameters(parameters);

            return new FeeDetailsFlyoutFragment
            {
                Arguments = arguments
            };
        }

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }

            var view = Activity!.NotNull().LayoutInflater.Inflate(
                Resource.Layout.fee_details_dialog_layout, null, false, themeResourceId);

            var dialog = new FlyoutDialog(Activity.NotNull(), _themeResourceId);
            dialog.SetContentView(view);

            _feeDetailsButton = view.FindViewById<Button>(Resource.Id.feeDetailsButton);
            // The field is assigned from the inflated view before ItemsAdapter is read. That way
            // the adapter and the ItemsRecyclerView getter reuse this instance instead of
            // searching Dialog.
            _itemsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.itemsRecyclerView).NotNull();
            var layoutManager = new LinearLayoutManager(Activity!, LinearLayoutManager.Vertical, false);
            _itemsRecyclerView.SetAdapter(ItemsAdapter);
            _itemsRecyclerView.SetLayoutManager(layoutManager);

            return dialog;
        }

        /// <summary>
        /// Bind depends on OnCreateDialog having run, because TitleTextView needs the dialog and
        /// _feeDetailsButton is only assigned there.
        /// </summary>
        public override void Bind(BindingSet<FeeDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind<TextView>(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
            
            bindingSet
                .Bind(_feeDetailsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueCommand);

            // The adapter's rows follow vm.Items, so changes to that collection in the view model
            // drive the list.
            bindingSet
                .Bind(ItemsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Items);
        }
        
        /// <summary>
        /// The base handling runs first, then CancelCommand tells the view model the user
        /// cancelled. A plain dismiss does not pass through here.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            ViewModel.CancelCommand.Execute();
        }
    }
}

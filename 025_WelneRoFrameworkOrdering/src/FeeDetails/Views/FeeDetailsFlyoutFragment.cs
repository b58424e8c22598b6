/*
 * Presents fee details as a themed flyout dialog with a title, a list of fee items, a description
 * and one continue button. NewInstance stores the parameters in the fragment's Arguments bundle.
 * OnCreateDialog inflates the layout with the resolved theme, wraps it in a FlyoutDialog, gives
 * the list its adapter and a vertical layout manager, and hides the secondary button. Bind then
 * connects these views to the view model. Views are found lazily through properties that cache in
 * fields; those lookups go through Dialog, so they need the dialog to exist. Cancelling the dialog
 * runs the view model's CancelCommand.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.FeeDetails.Views
{
    [Theme(Desired = "FeeDetails")]
    public sealed class FeeDetailsFlyoutFragment : FlyoutFragmentBase<FeeDetailsViewModel, FeeDetailsParameters>
    {
        #region Fields

        private int _themeResourceId;

        private TextView? _titleTextView;
        private RecyclerView? _itemsRecyclerView;
        private FeeDetailsAdapter? _itemsAdapter;
        private TextView? _descriptionTextView;
        private ButtonStackView? _buttonStackView;

        #endregion

        #region Properties

        /// <summary>
        /// Found on first access and then cached. Dialog! assumes OnCreateDialog has already
        /// produced the dialog.
        /// </summary>
        public TextView TitleTextView =>
            _titleTextView ??= Dialog!.FindViewById<TextView>(Resource.Id.fee_details_title_text_view).NotNull();
        private RecyclerView ItemsRecyclerView =>
            _itemsRecyclerView ??= Dialog!.FindViewById<RecyclerView>(Resource.Id.fee_details_items_recycler_view).NotNull();
        /// <summary>
        /// Created once, on first access, with the view model as the items context. That first
        /// access happens inside OnCreateDialog.
        /// </summary>
        private FeeDetailsAdapter ItemsAdapter =>
            _itemsAdapter ??= new FeeDetailsAdapter(ItemsRecyclerView, ViewModel);
        private TextView DescriptionTextView =>
            _descriptionTextView ??= Dialog!.FindViewById<TextView>(Resource.Id.fee_details_description_text_view).NotNull();
        private ButtonStackView ButtonStackView =>
            _buttonStackView ??= Dialog!.FindViewById<ButtonStackView>(Resource.Id.fee_details_button_stack_view).NotNull();

        #endregion

        #region Public Methods

        public static FeeDetailsFlyoutFragment NewInstance(FeeDetailsParameters parameters)
        {
            Bundle arguments = new Bundle();
            // The parameters travel in the Arguments bundle, which the framework restores when the
            // fragment is recreated.
            arguments.PutParameters(parameters);

            return new FeeDetailsFlyoutFragment
            {
                Arguments = arguments
            };
        }

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }

            // Inflated with no root because FlyoutDialog hosts the view. The theme passed here
            // applies to the inflated content.
            View dialogContentView = Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.fee_details, root: null, attachToRoot: false, themeResourceId);

            FlyoutDialog dialog = new FlyoutDialog(Activity.NotNull(), _themeResourceId);
            dialog.SetContentView(dialogContentView);

            // Found on the content view and stored in the field. The fragment's Dialog is not yet
            // set while OnCreateDialog runs, and filling the field lets ItemsRecyclerView and
            // ItemsAdapter return this view without going through Dialog.
            _itemsRecyclerView = dialogContentView.FindViewById<RecyclerView>(Resource.Id.fee_details_items_recycler_view).NotNull();

            LinearLayoutManager itemsRecyclerViewLayoutManager =
                new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);

            _itemsRecyclerView.SetAdapter(ItemsAdapter);
            _itemsRecyclerView.SetLayoutManager(itemsRecyclerViewLayoutManager);

            // Cached the same way, so ButtonStackView in Bind returns this instance.
            _buttonStackView = dialogContentView.FindViewById<ButtonStackView>(Resource.Id.fee_details_button_stack_view).NotNull();
            // Only the primary button is used: it carries ContinueText and ContinueCommand.
            _buttonStackView.SecondaryButton.Visibility = ViewStates.Gone;

            return dialog;
        }

        public override void Bind(BindingSet<FeeDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // The adapter receives the view model's Items collection through the binding. It does
            // not receive them directly.
            bindingSet.Bind(ItemsAdapter).For(v => v.ItemsBinding()).To(vm => vm.Items);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            bindingSet.Bind(ButtonStackView.PrimaryButton).For(v => v.TextBinding()).To(vm => vm.ContinueText);
            bindingSet.Bind(ButtonStackView.PrimaryButton).For(v => v.ClickBinding()).To(vm => vm.ContinueCommand);
        }

        #endregion

        #region DialogFragment implementation

        /// <summary>
        /// Runs on cancel, such as a back press or a touch outside the dialog. Continuing goes
        /// through ContinueCommand instead.
        /// </summary>
        public override void OnCancel(IDialogInterface? dialog)
        {
            base.OnCancel(dialog);

            ViewModel.CancelCommand.Execute();
        }

        #endregion
    }
}

/*
 * Shows fee details in a flyout dialog. NewInstance stores the parameters in the fragment
 * arguments. OnCreateDialog resolves the theme, inflates the fee_details layout and sets up the
 * item list. Bind then ties the title, items, description and primary button to the view model.
 * Each view reference is looked up once and cached in a field, and cancelling the dialog runs the
 * view model's cancel command.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    /// <summary>
    /// Asks for the theme registered under FeeDetailsTheme.Name, which OnCreateDialog resolves
    /// through ThemeManager.TryGetTheme.
    /// </summary>
    [Theme(Desired = FeeDetailsTheme.Name)]
    public sealed class FeeDetailsFlyoutFragment : FlyoutFragmentBase<FeeDetailsViewModel, FeeDetailsParameters>
    {
        /// <summary>
        /// Keeps its default of 0 unless ThemeManager.TryGetTheme succeeds, and is the theme value
        /// given to FlyoutDialog.
        /// </summary>
        private int _themeResourceId;

        private ButtonStackView _buttonStackView;

        private RecyclerView _itemsRecyclerView;

        private FeeDetailsAdapter _itemsAdapter;

        private TextView _titleTextView;

        private TextView _descriptionTextView;

        /// <summary>
        /// The view properties find their view in the dialog on first access and cache it in the
        /// backing field, so they depend on SetContentView having already run in OnCreateDialog.
        /// </summary>
        public TextView TitleTextView => _titleTextView
            ??= Dialog
                .FindViewById<TextView>(Resource.Id.fee_details_title_text_view)
                .NotNull(nameof(TitleTextView));

        private RecyclerView ItemsRecyclerView => _itemsRecyclerView
            ??= Dialog
                .FindViewById<RecyclerView>(Resource.Id.fee_details_items_recycler_view)
                .NotNull(nameof(ItemsRecyclerView));

        /// <summary>
        /// Created on first access from ItemsRecyclerView and the view model, then reused for every
        /// later binding.
        /// </summary>
        private FeeDetailsAdapter ItemsAdapter => _itemsAdapter
            ??= new FeeDetailsAdapter(ItemsRecyclerView, ViewModel);

        private TextView DescriptionTextView => _descriptionTextView
            ??= Dialog
                .FindViewById<TextView>(Resource.Id.fee_details_description_text_view)
                .NotNull(nameof(DescriptionTextView));

        private ButtonStackView ButtonStackView => _buttonStackView
            ??= Dialog
                .FindViewById<ButtonStackView>(Resource.Id.fee_details_button_stack_view)
                .NotNull(nameof(ButtonStackView));

        public static FeeDetailsFlyoutFragment NewInstance(FeeDetailsParameters parameters)
        {
            // Keeping the parameters in Arguments lets them be read again when Android recreates
            // the fragment.
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            return new FeeDetailsFlyoutFragment
            {
                Arguments = bundle,
            };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }

            var contentView = Activity
                .NotNull(nameof(OnCreateDialog))
                .LayoutInflater
                .Inflate(
                    Resource.Layout.fee_details,
                    null,
                    false,
                    themeResourceId);

            // Uses the _themeResourceId field, so with no resolved theme the dialog gets 0.
            var flyoutDialog = new FlyoutDialog(Activity.NotNull(nameof(OnCreateDialog)), _themeResourceId, null, true);

            flyoutDialog.SetContentView(contentView);

            // Set directly from contentView before ItemsAdapter is first used below, so the lazy
            // ItemsRecyclerView property returns this field instead of searching Dialog.
            _itemsRecyclerView = contentView
                .FindViewById<RecyclerView>(Resource.Id.fee_details_items_recycler_view)
                .NotNull(nameof(OnCreateDialog));

            var layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);

            _itemsRecyclerView.SetAdapter(ItemsAdapter);
            _itemsRecyclerView.SetLayoutManager(layoutManager);

            _buttonStackView = contentView
                .FindViewById<ButtonStackView>(Resource.Id.fee_details_button_stack_view)
                .NotNull(nameof(OnCreateDialog));

            // Only the primary button gets text and a command in Bind, so the secondary button is
            // hidden.
            _buttonStackView.SecondaryButton.Visibility = Android.Views.ViewStates.Gone;

            return flyoutDialog;
        }

        public override void Bind(BindingSet<FeeDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // The adapter's items follow the view model's Items collection.
            bindingSet
                .Bind(ItemsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Items);

            bindingSet
                .Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            bindingSet
                .Bind(ButtonStackView.PrimaryButton)
                .For(v => v.TextBinding())
                .To(vm => vm.ContinueText);

            // Tapping the primary button runs ContinueCommand.
            bindingSet
                .Bind(ButtonStackView.PrimaryButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueCommand);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);

            // Cancelling the dialog is passed to the view model through CancelCommand, after the
            // base class has handled it.
            ViewModel.CancelCommand.Execute();
        }
    }
}

/*
 * Flyout dialog that shows upsell choices in a grid, with a title and a cancel button. NewInstance
 * stores the parameters in the fragment's arguments. OnCreateDialog resolves the theme, inflates
 * the layout, builds the dialog and wires the recycler view, and Bind then connects the title,
 * items, item clicks and cancel button to the view model. Views and the adapter are cached in
 * fields on first use. Cancelling the dialog runs the same command as the cancel button.
 */
namespace WelneRo.Framework.Ordering.Upsells.Views
{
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
    using Resource = WelneRo.Framework.Resource;

    [Theme(Desired = "UpsellPicker")]
    public sealed class UpsellPickerFlyoutFragment : FlyoutFragmentBase<UpsellPickerViewModel, UpsellPickerParameters>
    {
        /// <summary>
        /// Stays 0 when ThemeManager finds no theme for this fragment. The value is used for
        /// inflation, for the dialog and for the adapter.
        /// </summary>
        private int _themeResourceId;
        private TextView _titleTextView;
        private RecyclerView _itemsRecyclerView;
        private UpsellPickerAdapter _itemsAdapter;
        private ButtonStackView _buttonStackView;

        public TextView TitleTextView => _titleTextView ??=
            Dialog.FindViewById<TextView>(Resource.Id.upsell_picker_title_text_view).NotNull();

        private RecyclerView ItemsRecyclerView => _itemsRecyclerView ??=
            Dialog.FindViewById<RecyclerView>(Resource.Id.upsell_picker_items_recycler_view).NotNull();

        /// <summary>
        /// Created once, reading _themeResourceId and ViewModel at first access, so both must be
        /// ready by then; a null ViewModel makes the adapter constructor throw.
        /// </summary>
        private UpsellPickerAdapter ItemsAdapter =>
            _itemsAdapter ??= new UpsellPickerAdapter(ItemsRecyclerView, _themeResourceId, ViewModel);

        private ButtonStackView ButtonStackView => _buttonStackView ??=
            Dialog.FindViewById<ButtonStackView>(Resource.Id.upsell_picker_button_stack_view).NotNull();

        public static UpsellPickerFlyoutFragment NewInstance(UpsellPickerParameters parameters)
        {
            var arguments = new Bundle();
            arguments.PutParameters(parameters);
            return new UpsellPickerFlyoutFragment { Arguments = arguments };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }

            View view = Activity.NotNull().LayoutInflater.Inflate(
                Resource.Layout.upsell_picker,
                root: null,
                attachToRoot: false,
                _themeResourceId);

            var flyoutDialog = new FlyoutDialog(
                Activity.NotNull(),
                _themeResourceId);

            flyoutDialog.SetContentView(view);
            // Assigned from the inflated view before ItemsAdapter is first read, because
            // ItemsAdapter goes through ItemsRecyclerView. That property's fallback lookup uses
            // Dialog, which a DialogFragment does not yet provide while this method runs.
            _itemsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.upsell_picker_items_recycler_view).NotNull();
            var layoutManager = new AutoFitGridLayoutManager(Context.NotNull(), global::WelneRo.Framework.Theme.Resource.Dimension.size20_5x);
            layoutManager.SetSpanSizeLookup(new AutoFitSpanSizeLookup(ItemsAdapter));
            _itemsRecyclerView.SetAdapter(ItemsAdapter);
            _itemsRecyclerView.SetLayoutManager(layoutManager);
            // Cached for the same reason, so the ButtonStackView property on the next line does
            // not look the view up through Dialog.
            _buttonStackView = view.FindViewById<ButtonStackView>(Resource.Id.upsell_picker_button_stack_view).NotNull();
            // Only the secondary button is used; Bind gives it the cancel text and command.
            ButtonStackView.PrimaryButton.Visibility = ViewStates.Gone;

            return flyoutDialog;
        }

        public override void Bind(BindingSet<UpsellPickerViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(ItemsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Items);

            bindingSet.Bind(ItemsAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectItemCommand);

            bindingSet.Bind(ButtonStackView.SecondaryButton)
                .For(v => v.TextBinding())
                .To(vm => vm.CancelText);

            bindingSet.Bind(ButtonStackView.SecondaryButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CancelCommand);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            // A back press or a tap outside cancels the dialog, and this sends that cancel to the
            // same command as the cancel button.
            ViewModel.CancelCommand.Execute();
        }
    }
}

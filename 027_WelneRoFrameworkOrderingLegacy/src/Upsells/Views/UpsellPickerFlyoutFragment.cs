/*
 * Shows the upsell picker as a flyout dialog. OnCreateDialog inflates the themed layout and wires
 * a grid RecyclerView to the adapter. Bind then connects the title, the items, item clicks and the
 * two buttons to the view model. Cancelling the dialog runs the same cancel command as the Cancel
 * button. Views are looked up once through Dialog and cached in fields. The adapter is created on
 * first use with the view model as its items context, so OnCreateDialog and Bind share one
 * instance.
 */
using System.Linq.Expressions;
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

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    [Theme(Desired = "UpsellPicker")]
    public sealed class UpsellPickerFlyoutFragment : FlyoutFragmentBase<UpsellPickerViewModel, UpsellPickerParameters>
    {
        /// <summary>
        /// Stays 0 when ThemeManager finds no theme for this fragment, and is passed to the
        /// inflater and the dialog as it is.
        /// </summary>
        private int _themeResourceId;
        private TextView _titleTextView;
        private RecyclerView _itemsRecyclerView;
        private UpsellPickerAdapter _itemsAdapter;
        private Button _cancelButton;
        private Button _continueButton;

        public TextView TitleTextView => _titleTextView ?? (_titleTextView = Dialog.FindViewById<TextView>(Resource.Id.upsell_picker_title_text_view).NotNull());
        private RecyclerView ItemsRecyclerView => _itemsRecyclerView ?? (_itemsRecyclerView = Dialog.FindViewById<RecyclerView>(Resource.Id.upsell_picker_items_recycler_view).NotNull());
        /// <summary>
        /// Throws ArgumentNullException if ViewModel is still null on first access, because the
        /// adapter rejects a null items context.
        /// </summary>
        private UpsellPickerAdapter ItemsAdapter => _itemsAdapter ?? (_itemsAdapter = new UpsellPickerAdapter(ItemsRecyclerView, _themeResourceId, ViewModel));
        private Button CancelButton => _cancelButton ?? (_cancelButton = Dialog.FindViewById<Button>(Resource.Id.upsell_picker_cancel_button).NotNull());
        private Button ContinueButton => _continueButton ?? (_continueButton = Dialog.FindViewById<Button>(Resource.Id.upsell_picker_continue_button).NotNull());

        public static UpsellPickerFlyoutFragment NewInstance(UpsellPickerParameters parameters)
        {
            var bundle = new Bundle();
            // The parameters travel in Arguments so that they are kept when Android recreates the
            // fragment.
            bundle.PutParameters(parameters);

            var fragment = new UpsellPickerFlyoutFragment();
            fragment.Arguments = bundle;
            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }

#pragma warning disable CA2000
            var view = Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.upsell_picker, null, false, _themeResourceId);
            var dialog = new FlyoutDialog(Activity.NotNull(), _themeResourceId);
            dialog.SetContentView(view);
            // Assigned from the inflated view directly because the Dialog property is not set
            // until OnCreateDialog returns, so the lazy ItemsRecyclerView lookup would fail here.
            _itemsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.upsell_picker_items_recycler_view).NotNull();
            var layoutManager = new AutoFitGridLayoutManager(Context.NotNull(), global::WelneRo.Framework.Theme.Resource.Dimension.size20_5x);
            // The span lookup and the RecyclerView get the same adapter instance, which the lazy
            // property creates here on first use.
            layoutManager.SetSpanSizeLookup(new AutoFitSpanSizeLookup(ItemsAdapter));
            _itemsRecyclerView.SetAdapter(ItemsAdapter);
            _itemsRecyclerView.SetLayoutManager(layoutManager);
#pragma warning restore CA2000
            return dialog;
        }

        public override void Bind(BindingSet<UpsellPickerViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);

            bindingSet.Bind(ItemsAdapter).For(v => v.ItemsBinding()).To(vm => vm.Items);
            bindingSet.Bind(ItemsAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.ToggleItemSelectionCommand);

            bindingSet.Bind(CancelButton).For(v => v.TextBinding()).To(vm => vm.CancelText);
            bindingSet.Bind(CancelButton).For(v => v.ClickBinding(false)).To(vm => vm.CancelCommand);

            bindingSet.Bind(ContinueButton).For(v => v.TextBinding()).To(vm => vm.ContinueText);
            bindingSet.Bind(ContinueButton).For(v => v.ClickBinding(true)).To(vm => vm.ContinueCommand);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);

            // Cancelling the dialog, for example with a back press, ends in the same CancelCommand
            // that the Cancel button is bound to.
            ViewModel.CancelCommand.Execute();
        }
    }
}

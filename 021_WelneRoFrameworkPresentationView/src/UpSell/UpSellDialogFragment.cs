/*
 * Shows up-sell products in a themed flyout dialog with a grid and a cancel button. NewInstance
 * puts the parameters into the fragment arguments. OnCreateDialog inflates the layout with the
 * resolved theme, builds the adapter and the auto-fit grid, and finds the cancel button. Bind then
 * connects the adapter's groups and item clicks, and the button, to view model commands.
 * Cancelling the dialog records a close-modal analytics event.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    using Analytics = WelneRo.Framework.Application.Analytics.Analytics;

    [ThemeAttribute(
        Desired = "UpsellPicker")]
    public class UpSellDialogFragment : FlyoutFragmentBase<UpSellViewModel, UpSellParameters>
    {
        /// <summary>
        /// Keeps its default unless ThemeManager finds a theme for this fragment. The value is
        /// passed to FlyoutDialog as its theme.
        /// </summary>
        private int _themeResourceId;

        private RecyclerView UpSellRecyclerView { get; set; }
        private UpSellAdapter UpSellAdapter { get; set; }
        public FrameworkButton CancelButton { get; private set; }

        /// <summary>
        /// Parameters travel in the Arguments bundle rather than through a constructor.
        /// </summary>
        public static UpSellDialogFragment NewInstance(UpSellParameters parameters)
        {
            var dialogFragment = new UpSellDialogFragment();
            var bundle = new Bundle();
            bundle.PutParameters(parameters);
            dialogFragment.Arguments = bundle;
            return dialogFragment;
        }

        /// <summary>
        /// Builds the dialog and its list here instead of in OnCreateView. Bind runs later and
        /// needs UpSellAdapter and CancelButton to be assigned already.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(this, out var resourceId))
            {
                _themeResourceId = resourceId;
            }

            var v = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_upsell_selection, null, attachToRoot: false, resourceId);
            var dialog = new FlyoutDialog(Activity, _themeResourceId);
            dialog.SetContentView(v);

            UpSellRecyclerView = v.FindViewById<RecyclerView>(Resource.Id.upsell_selection_recyclerview);
            // The fragment's ViewModel becomes the adapter's ItemsContext, which is the
            // UpSellViewModel type the item holders are declared with.
            UpSellAdapter = new UpSellAdapter(UpSellRecyclerView) { ItemsContext = ViewModel };

            // Grid columns are sized from the size20_5x dimension, the same as the product image
            // width. The span lookup is given the adapter.
            var upSellGridLayoutManager = new AutoFitGridLayoutManager(Context, Resource.Dimension.size20_5x);
            upSellGridLayoutManager.SetSpanSizeLookup(new AutoFitSpanSizeLookup(UpSellAdapter));

            UpSellRecyclerView.SetAdapter(UpSellAdapter);
            UpSellRecyclerView.SetLayoutManager(upSellGridLayoutManager);

            // The button is looked up on the dialog after SetContentView has attached the inflated
            // layout.
            CancelButton = dialog.FindViewById<FrameworkButton>(Resource.Id.upsell_selection_cancel_button);

            return dialog;
        }

        public override void Bind(BindingSet<UpSellViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(UpSellAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.UpSellGroupingItems);

            bindingSet.Bind(UpSellAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.AddUpSellProductCommand);

            bindingSet.Bind(CancelButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CancelCommand);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            // The localised up-sell title is passed as the name of the closed modal.
            Analytics.Current.TrackCloseModal(Strings.UpSell_Title_Text);
        }
    }
}

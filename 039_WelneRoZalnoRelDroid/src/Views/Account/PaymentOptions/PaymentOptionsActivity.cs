/*
 * Lays out the payment options screen and binds it to PaymentOptionsViewModel. OnCreate finds the
 * views and wires both card lists to their adapters. Bind then connects the loading overlay, the
 * list items and their taps, the edit button and two screen-level states to the view model. The
 * view fields are null until OnCreate sets them and are used with the null-forgiving operator
 * afterwards, so Bind and the two state setters rely on OnCreate having run. Up navigation is
 * handed to the view model instead of finishing the activity directly.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.PaymentMethods;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.PaymentOptions;

namespace WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions
{
    /// <summary>
    /// The saved credit and gift cards of the account; tapping a card selects it, and in edit mode
    /// the rows show their delete icons.
    /// </summary>
    [Activity(
        Theme = "@style/AppTheme.NoActionBar",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class PaymentOptionsActivity : BindableAppCompatActivityBase<PaymentOptionsViewModel>
    {
        private LoadingLayoutView? _loadingView;
        private TextView? _editButton;
        private RecyclerView? _creditCardsRecyclerView;
        private RecyclerView? _giftCardsRecyclerView;
        private TextView? _emptyStateTextView;
        private CreditCardsRecyclerViewAdapter? _creditCardsAdapter;
        private PaymentOptionsGiftCardsRecyclerViewAdapter? _giftCardsAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_payment_options);

            this.AdjustToolbar(Resource.Id.toolbar);

            // The loading overlay wraps the layout's container frame and is driven later by the
            // view model's IsLoading.
            _loadingView = new LoadingLayoutView(FindViewById<FrameLayout>(Resource.Id.loading_layout_view_container));
            _editButton = FindViewById<TextView>(Resource.Id.payment_options_edit_button);
            _emptyStateTextView = FindViewById<TextView>(Resource.Id.payment_options_empty_state_text_view);

            _creditCardsRecyclerView = FindViewById<RecyclerView>(Resource.Id.payment_options_credit_cards_recycler_view);
            // A list needs a layout manager before it can show items; a LinearLayoutManager stacks
            // the credit cards vertically in one column.
            _creditCardsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            _creditCardsAdapter = new CreditCardsRecyclerViewAdapter(_creditCardsRecyclerView);
            _creditCardsRecyclerView.SetAdapter(_creditCardsAdapter);

            // The gift card rows bind the screen's view model too (for edit mode), so it is their
            // items context.
            _giftCardsRecyclerView = FindViewById<RecyclerView>(Resource.Id.payment_options_gift_cards_recycler_view);
            _giftCardsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            _giftCardsAdapter = new PaymentOptionsGiftCardsRecyclerViewAdapter(_giftCardsRecyclerView, ViewModel);
            _giftCardsRecyclerView.SetAdapter(_giftCardsAdapter);

            SetTitle(Resource.String.payment_options_title);
        }

        public override void Bind(BindingSet<PaymentOptionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet
                .Bind(_creditCardsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.CreditCards);

            // A tap on a credit card row runs SelectCreditCardCommand, and the gift card list does
            // the same with its own command.
            bindingSet
                .Bind(_creditCardsAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectCreditCardCommand);

            bindingSet
                .Bind(_giftCardsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.GiftCards);

            bindingSet
                .Bind(_giftCardsAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectGiftCardCommand);

            bindingSet
                .Bind(_editButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ToggleEditModeCommand);

            // IsEditMode and IsEmpty are bound to the activity itself rather than to one view,
            // because the matching setters touch several views or read a string resource.
            bindingSet
                .Bind(this)
                .For(v => v.SetEditModeBinding())
                .To(vm => vm.IsEditMode);

            bindingSet
                .Bind(this)
                .For(v => v.SetEmptyStateBinding())
                .To(vm => vm.IsEmpty);
        }

        /// <summary>
        /// Returning true tells the platform that the up press was handled, so the activity does
        /// not finish on its own. Whether the screen closes is left to BackCommand; when that
        /// command is null, the press does nothing.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        /// <summary>
        /// The edit button reads Done while editing and Edit otherwise.
        /// </summary>
        internal void SetEditMode(bool editMode)
        {
            _editButton!.Text = GetString(editMode ? Resource.String.payment_options_done : Resource.String.payment_options_edit);
        }

        /// <summary>
        /// Without any card the lists and the edit button give way to the empty-state text.
        /// </summary>
        internal void SetEmptyState(bool empty)
        {
            // For example, empty = true shows the text and sets both lists and the edit button to
            // Gone, so they take no space. With false, all four are reversed.
            _emptyStateTextView!.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
            _creditCardsRecyclerView!.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
            _giftCardsRecyclerView!.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
            _editButton!.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}

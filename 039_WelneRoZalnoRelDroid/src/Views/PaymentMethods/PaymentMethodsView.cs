/*
 * A compound LinearLayout that inflates the payment-methods component and holds two card lists,
 * credit and gift, each with its own container and add-card button. On construction it looks up
 * the child views and gives each RecyclerView a vertical LinearLayoutManager and a fresh adapter.
 * It exposes all of these so outside code can bind them, toggle the add buttons or swap in other
 * adapters.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Views.PaymentMethods
{
    public class PaymentMethodsView : LinearLayout
    {
        /// <summary>
        /// Only the XML-inflation constructor is provided, so the view is meant to be declared in a
        /// layout.
        /// </summary>
        public PaymentMethodsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// These are set once in Init and exposed read-only so callers can bind to them or hide
        /// them.
        /// </summary>
        public ViewGroup CreditCardsContainerView { get; private set; }
        public ViewGroup GiftCardsContainerView { get; private set; }
        public ExtendedNavigationButton AddCreditCardNavigationButton { get; private set; }
        public ExtendedNavigationButton AddGiftCardNavigationButton { get; private set; }

        public RecyclerView CreditCardsRecyclerView { get; private set; }
        public RecyclerView GiftCardsRecyclerView { get; private set; }

        public CreditCardsRecyclerViewAdapter CreditCardsRecyclerViewAdapter { get; private set; }
        public GiftCardsRecyclerViewAdapter GiftCardsRecyclerViewAdapter { get; private set; }

        /// <summary>
        /// The setter uses Gone rather than Invisible so a hidden button takes no space. The getter
        /// is true only for Visible, so an Invisible button reads as false.
        /// </summary>
        public bool IsAddCreditCardButtonVisible
        {
            get => AddCreditCardNavigationButton.Visibility == ViewStates.Visible;
            set => AddCreditCardNavigationButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public bool IsAddGiftCardButtonVisible
        {
            get => AddGiftCardNavigationButton.Visibility == ViewStates.Visible;
            set => AddGiftCardNavigationButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The component is inflated into this view itself, so every FindViewById below searches
        /// the new children and must run after the inflate.
        /// </summary>
        private void Init(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.component_paymentmethods, this);

            CreditCardsContainerView = FindViewById<ViewGroup>(Resource.Id.ufm_layout_credit_cards_container);
            GiftCardsContainerView = FindViewById<ViewGroup>(Resource.Id.ufm_layout_gift_cards_container);
            AddCreditCardNavigationButton = FindViewById<ExtendedNavigationButton>(Resource.Id.ufm_btn_add_credit_card);
            AddGiftCardNavigationButton = FindViewById<ExtendedNavigationButton>(Resource.Id.ufm_btn_add_gift_card);

            CreditCardsRecyclerView = FindViewById<RecyclerView>(Resource.Id.ufm_rv_credit_cards);
            // Nested scrolling is off so the list does not scroll on its own inside an enclosing
            // scrolling parent.
            CreditCardsRecyclerView.NestedScrollingEnabled = false;
            CreditCardsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            CreditCardsRecyclerViewAdapter = new CreditCardsRecyclerViewAdapter(CreditCardsRecyclerView);
            CreditCardsRecyclerView.SetAdapter(CreditCardsRecyclerViewAdapter);
            // This marks only the RecyclerView as unimportant for accessibility, so the rows below
            // keep their own content descriptions.
            CreditCardsRecyclerView.ImportantForAccessibility = ImportantForAccessibility.No;

            GiftCardsRecyclerView = FindViewById<RecyclerView>(Resource.Id.ufm_rv_gift_cards);
            GiftCardsRecyclerView.NestedScrollingEnabled = false;
            GiftCardsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            GiftCardsRecyclerViewAdapter = new GiftCardsRecyclerViewAdapter(GiftCardsRecyclerView);
            GiftCardsRecyclerView.SetAdapter(GiftCardsRecyclerViewAdapter);
            GiftCardsRecyclerView.ImportantForAccessibility = ImportantForAccessibility.No;
        }

        /// <summary>
        /// Replaces the adapter created in Init and keeps the property and the RecyclerView
        /// pointing at the same instance.
        /// </summary>
        public void SetCreditCardsRecyclerViewAdapter(CreditCardsRecyclerViewAdapter recyclerViewAdapter)
        {
            CreditCardsRecyclerViewAdapter = recyclerViewAdapter;
            CreditCardsRecyclerView.SetAdapter(CreditCardsRecyclerViewAdapter);
        }

        /// <summary>
        /// Works like the credit-card setter: the old gift-card adapter is dropped from both the
        /// property and the list.
        /// </summary>
        public void SetGiftCardsRecyclerViewAdapter(GiftCardsRecyclerViewAdapter recyclerViewAdapter)
        {
            GiftCardsRecyclerViewAdapter = recyclerViewAdapter;
            GiftCardsRecyclerView.SetAdapter(GiftCardsRecyclerViewAdapter);
        }
    }
}

/*
 * Keeps the checkout's gift cards as item view models, tracks which card is selected and whether a
 * newly entered card is in the list, and derives the add/edit button label from that. Changes to
 * the list are observed through a weak subscription that re-raises the availability and added
 * flags. AddGiftCard either replaces the existing new card at its position or appends one, then
 * refreshes the label and selects the card. SetBillingScheme stores the scheme, which alone
 * decides IsBillingSchemeSupported.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class GiftCardsContainerViewModel : ViewModel
    {
        /// <summary>
        /// Null means no scheme was set or it was cleared, which makes IsBillingSchemeSupported
        /// false.
        /// </summary>
        private BillingSchemeModel _billingScheme;

        public GiftCardsContainerViewModel()
        {
            GiftCards = new ObservableCollection<GiftCardItemViewModel>();
            // Any Clear, Add, Insert or RemoveAt on the list reaches OnGiftCardCollectionChanged,
            // so bindings on the two list-derived flags refresh without explicit calls.
            GiftCards.CollectionChangedWeakSubscribe(OnGiftCardCollectionChanged);
        }

        public ObservableCollection<GiftCardItemViewModel> GiftCards { get; }

        public BillingSchemeModel BillingScheme
        {
            get => _billingScheme;
            private set
            {
                // Skips both notifications when the same value is assigned again.
                if (Equals(_billingScheme, value))
                {
                    return;
                }

                _billingScheme = value;
                // IsBillingSchemeSupported is computed from BillingScheme and has no setter of its
                // own, so it is raised here.
                RaisePropertyChanged(nameof(IsBillingSchemeSupported));
                RaisePropertyChanged(nameof(BillingScheme));
            }
        }

        public bool IsBillingSchemeSupported => BillingScheme != null;

        public bool IsGiftCardAdded => GiftCards.Any(item => item.IsNewCard);

        public bool IsGiftCardsAvailable => GiftCards != null && GiftCards.Any();

        /// <summary>
        /// True only when the list holds exactly one card and that card is the selected new card.
        /// </summary>
        public bool IsFirstAddedGiftCard => SelectedGiftCard != null && SelectedGiftCard.IsNewCard && GiftCards.Count == 1;

        public GiftCardItemViewModel SelectedGiftCard => GiftCards?.FirstOrDefault(item => item.IsSelected);

        public string AddCardName
        {
            get
            {
                // Without a new card the plain add label is used; otherwise the edit label is
                // formatted with the new card's number.
                if (!IsGiftCardAdded)
                {
                    return Strings.OrderCheckout_AddGiftCard_Button;
                }

                var newCard = GetNewCard();

                return string.Format(Strings.OrderCheckout_EditCard_Button, newCard?.CardNumber);
            }
        }

        /// <summary>
        /// Replaces the whole list, so any previous selection is lost and the selection comes from
        /// the supplied items' own IsSelected flags.
        /// </summary>
        public void RefreshGiftCards(IEnumerable<GiftCardItemViewModel> creditCards)
        {
            GiftCards.Clear();
            GiftCards.AddRange(creditCards);
        }

        public void AddGiftCard(GiftCardInfo giftCardInfo)
        {
            if (giftCardInfo != null)
            {
                var existedCard = GiftCards.FirstOrDefault(item => item.IsNewCard);
                // When no new card exists, IndexOf(null) gives -1, but the position is only used
                // when existedCard is not null.
                var position = GiftCards.IndexOf(existedCard);

                var giftCard = new GiftCardItemViewModel(giftCardInfo);

                // Replacing in place keeps order and keeps at most one new card from this method,
                // e.g. [A, New, B] becomes [A, Card, B].
                if (existedCard != null)
                {
                    GiftCards.RemoveAt(position);
                    GiftCards.Insert(position, giftCard);
                }
                else
                {
                    GiftCards.Add(giftCard);
                }

                // The label depends on the new card's number, which the collection handler does
                // not raise, so it is raised explicitly.
                RaisePropertyChanged(nameof(AddCardName));

                SelectGiftCard(giftCard);
            }
        }

        public void SelectGiftCard(GiftCardItemViewModel giftCard)
        {
            // Selecting the card that is already selected toggles it off; otherwise every card is
            // cleared first so at most one stays selected.
            if (ReferenceEquals(SelectedGiftCard, giftCard))
            {
                giftCard.IsSelected = false;
                return;
            }

            foreach (var card in GiftCards)
            {
                card.IsSelected = false;
            }

            giftCard.IsSelected = true;
        }

        private void OnGiftCardCollectionChanged(object sender, System.EventArgs e)
        {
            RaisePropertyChanged(nameof(IsGiftCardsAvailable));
            RaisePropertyChanged(nameof(IsGiftCardAdded));
        }

        private GiftCardItemViewModel GetNewCard()
        {
            return GiftCards.FirstOrDefault(item => item.IsNewCard);
        }

        public void SetBillingScheme(BillingSchemeModel billingScheme)
        {
            BillingScheme = billingScheme;
        }
    }
}

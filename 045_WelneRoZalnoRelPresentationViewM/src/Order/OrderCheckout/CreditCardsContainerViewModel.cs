/*
 * Keeps the list of selectable credit cards, which one is selected, and whether a billing scheme
 * is set. The list is one observable collection created in the constructor and refilled in place,
 * and its change events raise IsCreditCardsAvailable and IsCreditCardAdded. Selection lives on
 * each item's IsSelected flag. SelectedCreditCard and AddCardName are derived by scanning for the
 * selected item or for the item flagged IsNewCard.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class CreditCardsContainerViewModel : ViewModel
    {
        private ObservableCollection<CreditCardItemViewModel> creditCards;
        private BillingSchemeModel billingScheme;

        public CreditCardsContainerViewModel()
        {
            CreditCards = new ObservableCollection<CreditCardItemViewModel>();
            // Subscribes once, to the collection created here; no other code in this class calls
            // the setter, so the subscription stays on the live collection.
            CreditCards.CollectionChangedWeakSubscribe(OnCreditCardCollectionChanged);
        }

        public ObservableCollection<CreditCardItemViewModel> CreditCards
        {
            get => creditCards;
            // Raises every property derived from the list so that bindings refresh when the
            // instance changes.
            private set
            {
                if (Equals(CreditCards, value))
                {
                    return;
                }

                creditCards = value;

                RaisePropertyChanged(nameof(SelectedCreditCard));
                RaisePropertyChanged(nameof(AddCardName));
                RaisePropertyChanged(nameof(IsCreditCardAdded));
                RaisePropertyChanged(nameof(IsCreditCardsAvailable));
                RaisePropertyChanged(nameof(CreditCards));
            }
        }

        public BillingSchemeModel BillingScheme
        {
            get => billingScheme;
            private set
            {
                if (Equals(billingScheme, value))
                {
                    return;
                }

                billingScheme = value;

                RaisePropertyChanged(nameof(IsBillingSchemeSupported));
                RaisePropertyChanged(nameof(BillingScheme));
            }
        }

        /// <summary>
        /// A null scheme means unsupported, so SetBillingScheme(null) turns this off.
        /// </summary>
        public bool IsBillingSchemeSupported =>
            billingScheme != null;

        public CreditCardItemViewModel SelectedCreditCard =>
            CreditCards.FirstOrDefault(item => item.IsSelected);

        /// <summary>
        /// When a new card is in the list, the text is the edit format filled with that card's
        /// CardNumber; otherwise it is the add-card text.
        /// </summary>
        public string AddCardName
        {
            get
            {
                if (IsCreditCardAdded)
                {
                    CreditCardItemViewModel newCard = GetNewCard();
                    return
                        $"{string.Format(Strings.OrderCheckout_EditCard_Button, newCard?.CardNumber)}";
                }

                return Strings.OrderCheckout_AddCreditCard_Button;
            }
        }

        public bool IsCreditCardAdded =>
            CreditCards.Any(item => item.IsNewCard);

        public bool IsCreditCardsAvailable =>
            CreditCards != null && CreditCards.Any();

        /// <summary>
        /// Clear then AddRange replaces the contents but keeps the subscribed collection instance.
        /// </summary>
        public void RefreshCreditCards(IEnumerable<CreditCardItemViewModel> creditCards)
        {
            CreditCards.Clear();
            CreditCards.AddRange(creditCards);
        }

        public void ClearAllCardInfo()
        {
            foreach (CreditCardItemViewModel creditCard in CreditCards)
            {
                creditCard.ClearCardInfo();
            }
        }

        /// <summary>
        /// The card built from cardInfo takes the place of the existing IsNewCard item at the same
        /// index, or is appended when there is none, and is then selected. Null input does nothing.
        /// </summary>
        public void AddCreditCard(CardInfo cardInfo)
        {
            if (cardInfo == null)
            {
                return;
            }

            CreditCardItemViewModel newCard = CreditCards.FirstOrDefault(item => item.IsNewCard);
            int index = CreditCards.IndexOf(newCard);
            var creditCardItem = new CreditCardItemViewModel(cardInfo);
            if (newCard != null)
            {
                CreditCards.RemoveAt(index);
                CreditCards.Insert(index, creditCardItem);
            }
            else
            {
                CreditCards.Add(creditCardItem);
            }

            SelectCreditCard(creditCardItem);

            RaisePropertyChanged(nameof(AddCardName));
        }

        /// <summary>
        /// Works as a toggle: passing the already selected card deselects it. Otherwise every card
        /// is deselected before the given one is selected, so this leaves at most one selected.
        /// </summary>
        public void SelectCreditCard(CreditCardItemViewModel creditCard)
        {
            if (SelectedCreditCard == creditCard)
            {
                creditCard.IsSelected = false;
                return;
            }

            foreach (CreditCardItemViewModel card in CreditCards)
            {
                card.IsSelected = false;
            }

            creditCard.IsSelected = true;
        }

        public void SetBillingScheme(BillingSchemeModel billingScheme)
        {
            BillingScheme = billingScheme;
        }

        private void OnCreditCardCollectionChanged(object sender, System.EventArgs e)
        {
            RaisePropertyChanged(nameof(IsCreditCardsAvailable));
            RaisePropertyChanged(nameof(IsCreditCardAdded));
        }

        private CreditCardItemViewModel GetNewCard()
        {
            return CreditCards.FirstOrDefault(item => item.IsNewCard);
        }
    }
}
